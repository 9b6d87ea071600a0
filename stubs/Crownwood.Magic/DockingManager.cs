// Stand-in for the Crownwood.Magic docking library (no registry serves it), written from the
// project's calls in GUI/src/MainForm (TabManager.cs, MainBaseControl.cs).
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Collections;

namespace Crownwood.Magic.Docking {
	/// <summary>The side of the host a new window docks to.</summary>
	public enum State { DockLeft, DockRight, DockTop, DockBottom }

	/// <summary>
	/// Docks Contents in tabbed windows (each with a splitter) along the sides of the host,
	/// inside the windows docked before and outside InnerControl. Raises ContentShown and
	/// ContentHidden after a Content was shown or hidden.
	/// </summary>
	public class DockingManager {
		public delegate void ContentHandler(Content c, EventArgs cea);
		public event ContentHandler ContentShown;
		public event ContentHandler ContentHidden;

		private ContainerControl mi_Host;
		private ContentCollection mi_Contents = new ContentCollection();
		private Control mi_Inner;

		public DockingManager(ContainerControl host) {
			mi_Host = host;
		}

		public ContentCollection Contents { get { return mi_Contents; } }

		/// <summary>The host's control that stays innermost (docked Fill), or null.</summary>
		public Control InnerControl {
			get { return mi_Inner; }
			set { mi_Inner = value; }
		}

		/// <summary>Shows the Content in a new window docked to the given side.</summary>
		public WindowContentTabbed AddContentWithState(Content c, State state) {
			DockStyle e_Dock = (state == State.DockLeft) ? DockStyle.Left : (state == State.DockRight) ? DockStyle.Right :
				(state == State.DockTop) ? DockStyle.Top : DockStyle.Bottom;
			WindowContentTabbed wc = new WindowContentTabbed(this, e_Dock);
			Size i_Size = c.Control.Size;
			if (e_Dock == DockStyle.Left || e_Dock == DockStyle.Right)
				wc.Width = i_Size.Width;
			else
				wc.Height = i_Size.Height + WindowContentTabbed.Chrome;
			// Lower child indexes dock later, so the new window and its splitter go inside the
			// windows docked before and outside InnerControl.
			mi_Host.Controls.Add(wc);
			mi_Host.Controls.Add(wc.mi_Splitter);
			mi_Host.Controls.SetChildIndex(wc, 0);
			mi_Host.Controls.SetChildIndex(wc.mi_Splitter, 0);
			if (mi_Inner != null)
				mi_Host.Controls.SetChildIndex(mi_Inner, 0);
			return AddContentToWindowContent(c, wc);
		}

		/// <summary>Shows the Content as the last tab of the window; moves it there from another window.</summary>
		public WindowContentTabbed AddContentToWindowContent(Content c, WindowContentTabbed wc) {
			if (c.ParentWindowContent == wc)
				return wc;
			if (c.ParentWindowContent != null)
				c.ParentWindowContent.RemoveContent(c);
			wc.AddContent(c);
			if (ContentShown != null)
				ContentShown(c, EventArgs.Empty);
			return wc;
		}

		/// <summary>Shows the Content again where it was hidden (a new left window if that is gone) and selects its tab.</summary>
		public void ShowContent(Content c) {
			WindowContentTabbed wc = c.ParentWindowContent;
			if (wc == null) {
				wc = c.mi_LastWindow;
				if (wc == null || wc.IsDisposed)
					wc = AddContentWithState(c, State.DockLeft);
				else
					AddContentToWindowContent(c, wc);
			}
			wc.TabControl.SelectedIndex = wc.Contents.IndexOf(c);
		}

		public void HideContent(Content c) {
			HideContent(c, true, true);
		}

		/// <summary>
		/// Takes the Content out of its window. With record, ShowContent puts it back there;
		/// reorder has no effect in this stand-in.
		/// </summary>
		public void HideContent(Content c, bool record, bool reorder) {
			WindowContentTabbed wc = c.ParentWindowContent;
			if (wc == null)
				return;
			wc.RemoveContent(c);
			c.mi_LastWindow = record ? wc : null;
			if (ContentHidden != null)
				ContentHidden(c, EventArgs.Empty);
		}
	}
}
