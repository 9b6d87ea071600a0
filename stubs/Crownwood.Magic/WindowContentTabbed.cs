// Stand-in for the Crownwood.Magic docking library (no registry serves it), written from the
// project's calls in GUI/src/MainForm (TabManager.cs, MainBaseControl.cs).
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;

namespace Crownwood.Magic.Docking {
	/// <summary>
	/// A window docked to one side of the host, showing its Contents as tabs under a caption
	/// with the selected Content's title and a close button. It hides itself while empty.
	/// </summary>
	public class WindowContentTabbed : Panel {
		private const int CAPTION_HEIGHT = 18;
		private DockingManager mi_Manager;
		private ContentCollection mi_Contents = new ContentCollection();
		private Crownwood.Magic.Controls.TabControl mi_Tabs = new Crownwood.Magic.Controls.TabControl();
		private Label mi_Caption = new Label();
		private Label mi_Close = new Label();
		internal Splitter mi_Splitter = new Splitter();

		internal WindowContentTabbed(DockingManager manager, DockStyle dock) {
			mi_Manager = manager;
			Dock = dock;
			mi_Splitter.Dock = dock;
			mi_Tabs.Dock = DockStyle.Fill;
			mi_Tabs.mb_HideSingleTab = true;
			mi_Caption.Dock = DockStyle.Top;
			mi_Caption.Height = CAPTION_HEIGHT;
			mi_Caption.TextAlign = ContentAlignment.MiddleLeft;
			mi_Caption.BackColor = SystemColors.ActiveCaption;
			mi_Caption.ForeColor = SystemColors.ActiveCaptionText;
			mi_Close.Text = "x";
			mi_Close.TextAlign = ContentAlignment.MiddleCenter;
			mi_Close.Dock = DockStyle.Right;
			mi_Close.Width = CAPTION_HEIGHT;
			mi_Close.Click += new EventHandler(OnClose);
			mi_Caption.Controls.Add(mi_Close);
			Controls.Add(mi_Tabs);
			Controls.Add(mi_Caption);
			mi_Tabs.SelectionChanged += new EventHandler(OnSelectionChanged);
		}

		public Crownwood.Magic.Controls.TabControl TabControl { get { return mi_Tabs; } }

		/// <summary>The Contents shown here, in tab order; change them through the DockingManager.</summary>
		public ContentCollection Contents { get { return mi_Contents; } }

		/// <summary>Height of the caption and the tab row above a Content's control.</summary>
		internal static int Chrome { get { return CAPTION_HEIGHT + 20; } }

		internal void AddContent(Content c) {
			c.mi_Window = this;
			SetShown(true);
			mi_Tabs.TabPages.Add(new Crownwood.Magic.Controls.TabPage(c.Title, c.Control));
			mi_Contents.Add(c);
			UpdateCaption();
		}

		internal void RemoveContent(Content c) {
			Crownwood.Magic.Controls.TabPage i_Page = mi_Tabs.TabPages[mi_Contents.IndexOf(c)];
			// The control leaves the page first, so disposing the page does not dispose it.
			i_Page.Controls.Remove(c.Control);
			c.mi_Window = null;
			mi_Contents.Remove(c);
			mi_Tabs.TabPages.Remove(i_Page);
			i_Page.Dispose();
			if (mi_Contents.Count == 0)
				SetShown(false);
			UpdateCaption();
		}

		private void SetShown(bool b_Shown) {
			Visible = b_Shown;
			mi_Splitter.Visible = b_Shown;
		}

		private Content SelectedContent() {
			Crownwood.Magic.Controls.TabPage i_Page = mi_Tabs.SelectedTab;
			if (i_Page != null)
				foreach (Content c in mi_Contents)
					if (c.Control == i_Page.Control)
						return c;
			return null;
		}

		internal void UpdateCaption() {
			Content c = SelectedContent();
			mi_Caption.Text = (c == null) ? "" : c.Title;
			mi_Close.Visible = (c != null && c.CloseButton);
		}

		private void OnSelectionChanged(object sender, EventArgs e) {
			UpdateCaption();
		}

		private void OnClose(object sender, EventArgs e) {
			Content c = SelectedContent();
			if (c != null && c.CloseButton)
				mi_Manager.HideContent(c);
		}
	}
}
