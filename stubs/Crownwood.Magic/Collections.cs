// Stand-in for the Crownwood.Magic docking library (no registry serves it), written from the
// project's calls in GUI/src/MainForm (TabManager.cs, MainBaseControl.cs).
using System;
using System.Collections;
using System.Windows.Forms;
using Crownwood.Magic.Docking;

namespace Crownwood.Magic.Collections {
	/// <summary>Raised after an item was inserted into a collection.</summary>
	public delegate void CollectionChange(int index, object value);

	/// <summary>
	/// The Contents of a DockingManager or of one tabbed window; raises Inserted after an insert.
	/// </summary>
	public class ContentCollection : CollectionBase {
		public event CollectionChange Inserted;

		public Content this[int index] { get { return (Content)List[index]; } }

		/// <summary>Wraps the control in a new, not yet shown Content and adds it.</summary>
		public Content Add(Control control, string title) {
			Content c = new Content(control, title);
			List.Add(c);
			return c;
		}

		internal void Add(Content c) { List.Add(c); }
		public void Remove(Content c) { List.Remove(c); }
		public bool Contains(Content c) { return List.Contains(c); }
		public int IndexOf(Content c) { return List.IndexOf(c); }

		protected override void OnInsertComplete(int index, object value) {
			if (Inserted != null)
				Inserted(index, value);
		}
	}

	/// <summary>The pages of a TabControl; adding or removing a page updates the control.</summary>
	public class TabPageCollection : CollectionBase {
		private Crownwood.Magic.Controls.TabControl mi_Owner;

		internal TabPageCollection(Crownwood.Magic.Controls.TabControl owner) {
			mi_Owner = owner;
		}

		public Crownwood.Magic.Controls.TabPage this[int index] { get { return (Crownwood.Magic.Controls.TabPage)List[index]; } }
		public void Add(Crownwood.Magic.Controls.TabPage page) { List.Add(page); }
		public void Remove(Crownwood.Magic.Controls.TabPage page) { List.Remove(page); }
		public int IndexOf(Crownwood.Magic.Controls.TabPage page) { return List.IndexOf(page); }

		protected override void OnInsertComplete(int index, object value) {
			mi_Owner.PageInserted((Crownwood.Magic.Controls.TabPage)value);
		}
		protected override void OnRemoveComplete(int index, object value) {
			mi_Owner.PageRemoved(index, (Crownwood.Magic.Controls.TabPage)value);
		}
		protected override void OnClear() {
			while (Count > 0)
				RemoveAt(Count - 1);
		}
	}
}
