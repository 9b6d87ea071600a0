/*
 * Base for the main form's panels. On load it can compute DPI scale factors and rescale the
 * control, routes drag-and-drop to the global application's handlers, and follows the state
 * controller's GUI-enable event. Subclasses call FitImage to size a picture box and
 * AddImageToButton to add embedded images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using System.Timers;

namespace GUI.MainForm
{
	public class MainBaseControl : UserControl
	{
		protected decimal scaleX=1, scaleY=1;

		public MainBaseControl()
		{
		}

		private void OnGuiEnabled(Control sender, bool b_Enabled) {

			// Controls of the same type as the sender are skipped.
			if (this.GetType() != sender.GetType()) {

				this.Enabled = b_Enabled;

				if (this is CutListCtrl || this is ChapterListCtrl || this is ResultCtrl || this is StreamInfoCtrl ) {
					// For these panels, the nearest TabControl ancestor is toggled too, and the
					// walk stops at the first one found.
					for (Control c = this.Parent; c != null; c = c.Parent) {
						if (c is Crownwood.Magic.Controls.TabControl) {
							c.Enabled = b_Enabled;
							return;
						}
					}
				}

			}

		}

		#region properties & members

		protected static StateController State {
			get {
				return CMMain.globalApplication.Controller;
			}
		}

		public static bool designMode = true;

		#endregion

		#region behavior
		public virtual object PersistData {
			set {

			}
			get {
				return null;
			}
		}
		#endregion


		protected void FitImage(Control parentControl, PictureBox pb, decimal ratio) {
			if (pb.Image != null) {
				DockStyle ds = Configuration.Settings.CurrentSettings.ApplyAspectRatio ? DockStyle.None : DockStyle.Fill;
				if (pb.Dock != ds) {
					pb.Dock = ds;
				}
				if (ds != DockStyle.Fill) {
					Size s=parentControl.ClientSize;
					Point p = new Point(0,0);
					// A ratio of -1 keeps the full client size at the origin. Example: client
					// 400x300 with ratio 2 gives height 200, which fits, so Y is 50; with ratio 1
					// the height 400 is too tall, so the box becomes 300x300 with X 50.
					if (ratio != -1) {
						s.Width = parentControl.ClientSize.Width;
						s.Height = (int)((decimal)(s.Width) / ratio);
						if (s.Height > parentControl.ClientSize.Height) {
							s.Height = parentControl.ClientSize.Height;
							s.Width = (int)((decimal)(s.Height) * ratio);
							p.X = (parentControl.ClientSize.Width - s.Width)/2; 
						}
						else {
							p.Y = (parentControl.ClientSize.Height- s.Height)/2; 
						}
					}
					if (pb.Location != p) {
						pb.Location = p;
					}
					if (pb.Size != s) {
						pb.Size = s;
					}
				}
			}
			else
			{
				pb.Dock = DockStyle.Fill;
			}
		}

		protected override void OnLoad(EventArgs e) {
			if (!designMode) {
				if (Configuration.Settings.CurrentSettings.DPIRescaling) {
					using (Graphics g = this.CreateGraphics()) {
						// At 144 DPI this gives 96/144, about 0.667.
						scaleX = 96m / new decimal(g.DpiX);
						scaleY = 96m / new decimal(g.DpiY);
					}
				}
			}
			base.OnLoad(e);

			if (!designMode) {
				this.AllowDrop = true;
				this.DragDrop += new DragEventHandler(CMMain.globalApplication.CMMain_DragDrop);
				this.DragOver += new DragEventHandler(CMMain.globalApplication.CMMain_DragOver);

				State.GuiEnabled += OnGuiEnabled;
			}
			// Runs after base.OnLoad and is skipped while both factors stay 1, as in design mode.
			if (scaleX != 1 || scaleY != 1) {
				this.SuspendLayout();
				GUIHelper.ScaleControl(this, this, scaleX, scaleY);
				this.ResumeLayout(false);
			}

		}

		protected void AddImageToButton(Button but, string uniqueName) {
			
			if (but.ImageList == null) {
				but.ImageList = new ImageList();
			}

			System.IO.Stream str1 = GetType().Assembly.GetManifestResourceStream(uniqueName);
			Image img = Image.FromStream(str1);
			// Each call appends, so image indices follow call order.
			but.ImageList.Images.Add(img);
		}
	}
}
