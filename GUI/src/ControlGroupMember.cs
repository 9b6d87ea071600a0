/*
 * Marks form fields with a group so that SetState can switch the Enabled state of whole groups of
 * controls and menu items by reflection. For the PlayStart group, a static buffer keyed by the
 * field objects saves each member's Enabled value when play starts, so that a later call can
 * restore it.
 */
namespace GUI
{
	/// <summary>
	/// A custom attribute
	/// </summary>
	public class ControlGroupMember: System.Attribute
	{
		/// <summary>
		/// The current group this member belongs to
		/// </summary>
		private ControlGroup cg;

		/// <summary>
		/// Constructor for our attribute
		/// </summary>
		public ControlGroupMember() { }

		/// <summary>
		/// The current group this member belongs to
		/// </summary>
		public ControlGroup Membership
		{
			get{ return this.cg; }
			set{ this.cg = value; }
		}

		private static System.Collections.Hashtable StateBuffer = new System.Collections.Hashtable();
		public static void SetState(object source, ControlGroup gc, bool state)
		{
			// Only non-public instance fields of the source are scanned.
			System.Reflection.FieldInfo[] finfo = source.GetType().GetFields(
				System.Reflection.BindingFlags.NonPublic
				|System.Reflection.BindingFlags.Instance);
			
			// A non-empty buffer means saved states exist, so a PlayStart call with state false
			// restores them instead of saving.
			bool Stopped = StateBuffer.Count>0;

			if(gc==ControlGroup.PlayStart)
			{
				// Starting clears old entries and turns the request into disabling, with saving
				// forced on.
				if(state == true)
				{
					StateBuffer.Clear();
					state = false;
					Stopped = false;
				}
			}

			foreach (System.Reflection.FieldInfo fi in finfo)
			{
				object[] attributes = fi.GetCustomAttributes(
					typeof(ControlGroupMember), false);

				if ( attributes.Length > 0 )
				{
					// Only the first attribute on a field is used.
					ControlGroupMember att = 
						(ControlGroupMember)attributes[0];
					
					// Membership is tested bitwise, so a field in several groups matches any of
					// them.
					if ((att.Membership & gc)>0)
					{
						object field = fi.GetValue(source);
						
						if(gc==ControlGroup.PlayStart)
						{
							if(Stopped)
							{
								if(field != null && StateBuffer.ContainsKey(field))
									state = (bool)StateBuffer[field];
							}
							else
							{
								if(field is System.Windows.Forms.Control)
									StateBuffer[field] = ((System.Windows.Forms.Control)field).Enabled;

								if(field is System.Windows.Forms.MenuItem)
									StateBuffer[field] = ((System.Windows.Forms.MenuItem)field).Enabled;
							}
						}
							
						if(field is System.Windows.Forms.Control)
							((System.Windows.Forms.Control)field).Enabled = state;

						if(field is System.Windows.Forms.MenuItem)
							((System.Windows.Forms.MenuItem)field).Enabled = state;
					}
				}
			}
		}
	}
}
