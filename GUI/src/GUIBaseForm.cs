using System;
using System.Windows.Forms;
using Configuration;

[assembly: System.CLSCompliant(true)]

namespace GUI
{
	/// <summary>
	/// Base form class to be inherited from.
	/// </summary>
	/// <remarks>
	/// Adds functions to dynamically resize dialogs for the configured DPI setting.
	/// </remarks>
	public class GUIBaseForm : Form
	{
		#region Miscellaneous
		/// <summary>
		/// Disable automatic DPI rescaling in the designer.
		/// </summary>
		public static bool designMode = true;
		/// <summary>
		/// Initialize the form.
		/// </summary>
		public GUIBaseForm()
		{
		}
		/// <summary>
		/// When the form is doing its initial layout, rescale to the DPI if necessary.
		/// </summary>
		/// <param name="e">Event args.</param>
		protected override void OnLoad(EventArgs e)
		{
			// A ratio of 1 means no rescaling; it stays 1 in design mode or when DPI rescaling is
			// off.
			decimal rx = 1, ry = 1;

			if ((!designMode) && (Settings.CurrentSettings.DPIRescaling))
			{
				using (System.Drawing.Graphics g = CreateGraphics())
				{
					// Factor is 96 over the screen DPI, e.g. 96 / 120 = 0.8 on a 120 DPI screen.
					rx = (decimal)96.0 / ((decimal)Convert.ToSingle(g.DpiX));
					ry = (decimal)96.0 / ((decimal)Convert.ToSingle(g.DpiY));
				}
			}

			base.OnLoad(e);

			// Scaling runs after the base load so it applies to the final layout.
			if ((rx != 1) || (ry != 1))
			{
				SuspendLayout();
				GUIHelper.ScaleControl(this, this, rx, ry);
				GUIHelper.CenterDialog(this);
				ResumeLayout(false);
			}
		}
		#endregion
	}
}
