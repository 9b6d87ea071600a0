// Stand-in for the Crownwood.Magic docking library (no registry serves it), written from the
// project's calls in GUI/src/MainForm (TabManager.cs, MainBaseControl.cs).
using System;
using System.Windows.Forms;

namespace Crownwood.Magic.Docking {
	/// <summary>
	/// One control under a title, made by DockingManager.Contents.Add and placed by the
	/// DockingManager into a tabbed window.
	/// </summary>
	public class Content {
		internal WindowContentTabbed mi_Window;
		internal WindowContentTabbed mi_LastWindow;
		private Control mi_Control;
		private string ms_Title;
		private bool mb_CloseButton = true;

		internal Content(Control control, string title) {
			mi_Control = control;
			ms_Title = title;
		}

		public Control Control { get { return mi_Control; } }

		/// <summary>Shown in the window's caption while this Content's tab is selected.</summary>
		public string Title {
			get { return ms_Title; }
			set {
				ms_Title = value;
				if (mi_Window != null)
					mi_Window.UpdateCaption();
			}
		}

		/// <summary>Whether the window's close button may hide this Content.</summary>
		public bool CloseButton {
			get { return mb_CloseButton; }
			set {
				mb_CloseButton = value;
				if (mi_Window != null)
					mi_Window.UpdateCaption();
			}
		}

		/// <summary>The window that shows this Content, or null while it is hidden.</summary>
		public WindowContentTabbed ParentWindowContent { get { return mi_Window; } }
	}
}
