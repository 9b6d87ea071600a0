// Stand-in for the Crownwood.Magic docking library (no registry serves it), written from the
// project's calls in GUI/src/MainForm (TabManager.cs, MainBaseControl.cs).
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;

namespace Crownwood.Magic.Controls {
	/// <summary>
	/// Pages under a row of tabs; a click on a tab shows its page. Setting SelectedIndex, or
	/// removing the selected page, raises SelectionChanged.
	/// </summary>
	public class TabControl : System.Windows.Forms.Control {
		private const int TAB_HEIGHT = 20;
		private TabPageCollection mi_Pages;
		private int ms32_Selected = -1;
		internal bool mb_HideSingleTab;

		public event EventHandler SelectionChanged;

		public TabControl() {
			mi_Pages = new TabPageCollection(this);
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public TabPageCollection TabPages { get { return mi_Pages; } }

		private int TabsHeight { get { return (mb_HideSingleTab && mi_Pages.Count < 2) ? 0 : TAB_HEIGHT; } }

		public int SelectedIndex {
			get { return ms32_Selected; }
			set {
				if (value < -1 || value >= mi_Pages.Count || value == ms32_Selected)
					return;
				ms32_Selected = value;
				OnSelectionChanged();
			}
		}

		/// <summary>The page shown, or null while there is none.</summary>
		public TabPage SelectedTab {
			get { return ms32_Selected < 0 ? null : mi_Pages[ms32_Selected]; }
		}

		internal void PageInserted(TabPage page) {
			page.Visible = false;
			Controls.Add(page);
			PerformLayout();
			Invalidate();
			if (ms32_Selected < 0)
				SelectedIndex = 0;
		}

		internal void PageRemoved(int index, TabPage page) {
			Controls.Remove(page);
			PerformLayout();
			Invalidate();
			if (index < ms32_Selected)
				ms32_Selected--;
			else if (index == ms32_Selected) {
				ms32_Selected = Math.Min(index, mi_Pages.Count - 1);
				OnSelectionChanged();
			}
		}

		private void OnSelectionChanged() {
			for (int i = 0; i < mi_Pages.Count; i++)
				mi_Pages[i].Visible = (i == ms32_Selected);
			Invalidate();
			if (SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		private Rectangle TabRect(Graphics g, int index) {
			int x = 2;
			for (int i = 0; ; i++) {
				int w = TextRenderer.MeasureText(g, mi_Pages[i].Title, Font).Width + 12;
				if (i == index)
					return new Rectangle(x, 2, w, TAB_HEIGHT - 2);
				x += w;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			foreach (TabPage p in mi_Pages)
				p.SetBounds(0, TabsHeight, Width, Math.Max(0, Height - TabsHeight));
		}

		protected override void OnPaint(PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			if (TabsHeight == 0)
				return;
			g.DrawLine(SystemPens.ControlDark, 0, TAB_HEIGHT - 1, Width, TAB_HEIGHT - 1);
			for (int i = 0; i < mi_Pages.Count; i++) {
				Rectangle r = TabRect(g, i);
				bool b_Sel = (i == ms32_Selected);
				if (b_Sel) {
					r.Inflate(0, 1);
					g.FillRectangle(SystemBrushes.Window, r);
				}
				g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, b_Sel ? r.Height : r.Height - 1);
				TextRenderer.DrawText(g, mi_Pages[i].Title, Font, r,
					Enabled ? SystemColors.ControlText : SystemColors.GrayText);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			using (Graphics g = CreateGraphics())
				for (int i = 0; i < mi_Pages.Count; i++)
					if (TabRect(g, i).Contains(e.Location))
						SelectedIndex = i;
		}
	}

	/// <summary>A page of the TabControl, filled by one control.</summary>
	public class TabPage : Panel {
		private string ms_Title;
		private System.Windows.Forms.Control mi_Control;

		public TabPage(string title, System.Windows.Forms.Control control) {
			ms_Title = title;
			mi_Control = control;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
		}

		public string Title {
			get { return ms_Title; }
			set {
				ms_Title = value;
				if (Parent != null)
					Parent.Invalidate();
			}
		}

		public System.Windows.Forms.Control Control { get { return mi_Control; } }
	}
}
