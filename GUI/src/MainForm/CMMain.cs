/*
 * Main window of the cutter. Main sets the UI culture and the NTSC drop-frame flag from the
 * settings, builds this form and runs it; on the first idle moment, the command line is read
 * through CLI.ParseCommandLine. The constructor creates the StateController, docks the picture and
 * the panels around it, and subscribes to the controller's position, marker, defaults and
 * audio/video events. Menu and key handlers first check what they need, such as a loaded video or
 * existing cuts, and then forward to the controller, which owns the project, cuts and markers. The
 * form itself keeps only the shown picture and the marker list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Crownwood.Magic.Docking;
using Configuration;
using StringResources;
using Zenrario.AVStreams;
using Zenrario.Algorithms;
using Zenrario.Common;

namespace GUI.MainForm
{
	/// <summary>
	/// Main window: holds the one StateController, docks the panels and carries the commands that
	/// no panel holds (project menu, navigation keys, markers).
	/// </summary>
	public class CMMain : BaseDlgOwner
	{
		/// <summary>
		/// Assigned first in the constructor, before the StateController exists, so calls back into
		/// this window made from the controller's constructor can reach it.
		/// </summary>
		public static CMMain globalApplication;

		private StateController controller;
		private DockingManager dockingManager;
		private TabManager tabManager;
		private WindowContentTabbed videoTabs;
		private PictureBox picCurrent;
		private ListBox lbMarker;
		/// <summary>
		/// Passed by ref to CurrentDecoder.GetPicture on every position change, so the decoder can
		/// fill or replace it; picCurrent shows whatever it holds afterwards.
		/// </summary>
		private Bitmap currentPicture;
		/// <summary>
		/// Passed to the settings dialog through CallSettings. Settings.GUIPresetData has no
		/// fields, so it carries no actual layout.
		/// </summary>
		private Settings.GUIPresetData guiPresetData = new Settings.GUIPresetData();

		public StateController Controller
		{
			get { return controller; }
		}

		public CMMain()
		{
			globalApplication = this;
			// the controller's constructor already sets the title and asks for the video tabs
			controller = new StateController();

			Size = new Size(1200, 800);
			AllowDrop = true;
			DragDrop += new DragEventHandler(CMMain_DragDrop);
			DragOver += new DragEventHandler(CMMain_DragOver);
			KeyPreview = true;
			Menu = CreateMenu();

			picCurrent = new PictureBox();
			picCurrent.Dock = DockStyle.Fill;
			picCurrent.BackColor = Color.Black;
			picCurrent.SizeMode = PictureBoxSizeMode.Zoom;
			Controls.Add(picCurrent);

			lbMarker = new ListBox();
			lbMarker.DoubleClick += new EventHandler(OnMarkerInvoke);
			lbMarker.KeyDown += new KeyEventHandler(OnMarkerKeyDown);
			lbMarker.ContextMenu = new ContextMenu(new MenuItem[] {
				new MenuItem("Go to marker", new EventHandler(OnMarkerInvoke)),
				new MenuItem("Remove marker", new EventHandler(OnMarkerRemove)) });

			dockingManager = new DockingManager(this);
			// The picture box is the docking manager's inner control, so it takes the space the
			// docked panels leave.
			dockingManager.InnerControl = picCurrent;

			// The first stream info panel docks on its own, and its tabbed window becomes
			// videoTabs, which AddNewVideoTab and RemoveVideoTab reuse later. The TabManager
			// registers it as the first, selected video tab.
			Content first = DockPanel(new StreamInfoCtrl(), Resource.WINDOW_STREAM_INFO, State.DockLeft, null);
			videoTabs = first.ParentWindowContent;
			tabManager = new TabManager(dockingManager, Resource.CurrentResource[Resource.VIDEO]);
			tabManager.AddedNewTab(first, true);
			// Switching video tabs tells the controller which stream info panel, and therefore
			// which video, is now active.
			tabManager.SelectionChanged += new TabManager.SelectionChangedDelegate(controller.SetActiveVideoTab);
			DockPanel(new ScrollCtrl(), Resource.WINDOW_SCROLL, State.DockBottom, null);
			// The cut list, result and marker panels share one bottom tabbed window: the cut list
			// creates it, the other two join through the window argument, and the cut list tab is
			// then selected.
			WindowContentTabbed lists = DockPanel(new CutListCtrl(), Resource.WINDOW_CUT_LIST, State.DockBottom, null).ParentWindowContent;
			DockPanel(new ResultCtrl(), Resource.WINDOW_RESULT, State.DockBottom, lists);
			DockPanel(lbMarker, Resource.WINDOW_MARKER, State.DockBottom, lists);
			lists.TabControl.SelectedIndex = 0;
			// The current cut-out and chapter list panels share the right-hand tabbed window in
			// the same way, with the first tab selected.
			WindowContentTabbed right = DockPanel(new CurrentCutOutCtrl(), Resource.WINDOW_CURRENT_CUT_OUT, State.DockRight, null).ParentWindowContent;
			DockPanel(new ChapterListCtrl(), Resource.WINDOW_CHAPTER_LIST, State.DockRight, right);
			right.TabControl.SelectedIndex = 0;

			controller.VideoPositionUpdated += new VideoPositionUpdatedDelegate(OnVideoPositionUpdated);
			controller.MarkerChanged += new MarkerChangedDelegate(OnMarkerChanged);
			controller.SetDefaults += new SetDefaultsDelegate(OnSetDefaults);
			// the markers belong to the video shown
			controller.AudioVideoOpened += delegate { OnMarkerChanged(); };
		}

		/// <summary>
		/// Creates a docking content titled with the resource string for titleKey and hides its
		/// close button. With a null window the content docks on side; otherwise it joins the given
		/// tabbed window, and side is ignored.
		/// </summary>
		private Content DockPanel(Control ctrl, string titleKey, State side, WindowContentTabbed window)
		{
			Content c = dockingManager.Contents.Add(ctrl, Resource.CurrentResource[titleKey]);
			c.CloseButton = false;
			if (window == null)
				dockingManager.AddContentWithState(c, side);
			else
				dockingManager.AddContentToWindowContent(c, window);
			return c;
		}

		private MainMenu CreateMenu()
		{
			MenuItem file = new MenuItem("&File", new MenuItem[] {
				new MenuItem("&New project", new EventHandler(OnNew), Shortcut.CtrlN),
				new MenuItem("&Open project...", new EventHandler(OnOpen), Shortcut.CtrlO),
				new MenuItem("&Save project", new EventHandler(OnSave), Shortcut.CtrlS),
				new MenuItem("Save project &as...", new EventHandler(OnSaveAs)),
				new MenuItem("-"),
				new MenuItem("E&xit", new EventHandler(OnExit)) });
			// The PgUp/PgDn entries show their keys only in the text after the tab and carry no
			// Shortcut. ProcessCmdKey handles those keys, while clicking the menu item still runs
			// OnNavigate.
			MenuItem nav = new MenuItem("&Navigation", new MenuItem[] {
				new MenuItem("Set cut-&in", new EventHandler(OnSetCutIn), Shortcut.F5),
				new MenuItem("Set cut-&out", new EventHandler(OnSetCutOut), Shortcut.F6),
				new MenuItem("&Add to cut list", new EventHandler(OnAddToCutList), Shortcut.F7),
				new MenuItem("Set &marker", new EventHandler(OnSetMarker), Shortcut.F8),
				new MenuItem("&Quick jump...", new EventHandler(OnQuickJump), Shortcut.F9),
				new MenuItem("-"),
				NavItem("Next picture", 1, Shortcut.AltRightArrow),
				NavItem("Previous picture", -1, Shortcut.AltLeftArrow),
				NavItem("Next I picture\tPgDn", Navigation.NextIFrame, Shortcut.None),
				NavItem("Previous I picture\tPgUp", Navigation.PrevIFrame, Shortcut.None),
				NavItem("Next P picture\tShift+PgDn", Navigation.NextPFrame, Shortcut.None),
				NavItem("Previous P picture\tShift+PgUp", Navigation.PrevPFrame, Shortcut.None),
				NavItem("Next B picture\tCtrl+PgDn", Navigation.NextBFrame, Shortcut.None),
				NavItem("Previous B picture\tCtrl+PgUp", Navigation.PrevBFrame, Shortcut.None),
				NavItem("Next custom step\tAlt+PgDn", Navigation.NextCustomStep, Shortcut.None),
				NavItem("Previous custom step\tAlt+PgUp", Navigation.PrevCustomStep, Shortcut.None) });
			MenuItem cut = new MenuItem("&Cut", new MenuItem[] {
				new MenuItem("&Cut...", new EventHandler(OnCut), Shortcut.CtrlK),
				new MenuItem("Cut &audio only...", new EventHandler(OnCutAudioOnly)),
				new MenuItem("&Preview", new EventHandler(OnPreview), Shortcut.CtrlP) });
			MenuItem extras = new MenuItem("E&xtras", new MenuItem[] {
				new MenuItem("&Settings...", new EventHandler(OnSettings)) });
			return new MainMenu(new MenuItem[] { file, nav, cut, extras });
		}

		/// <summary>
		/// A navigation command: its tag is a Navigation, or a number of pictures to step.
		/// </summary>
		private MenuItem NavItem(string text, object nav, Shortcut key)
		{
			MenuItem item = new MenuItem(text, new EventHandler(OnNavigate), key);
			item.Tag = nav;
			return item;
		}

		#region video tabs
		public void AddNewVideoTab()
		{
			StreamInfoCtrl ctrl = new StreamInfoCtrl();
			tabManager.AddedNewTab(DockPanel(ctrl, Resource.WINDOW_STREAM_INFO, State.DockLeft, videoTabs), true);
			// the new tab must be the active one before the caller assigns its video
			controller.SetActiveVideoTab(ctrl);
		}

		/// <summary>
		/// Nothing happens when CheckVideoInUse returns false. After removal, the controller is
		/// pointed at whichever tab the tabbed window now has selected.
		/// </summary>
		public void RemoveVideoTab(Control ctrl)
		{
			if (!controller.CheckVideoInUse())
				return;
			tabManager.RemoveTab(ctrl);
			controller.SetActiveVideoTab(videoTabs.TabControl.SelectedTab.Control);
		}

		public void RemoveAllVideoTabs()
		{
			// the controller's constructor calls this before any tab exists
			if (tabManager == null)
				return;
			tabManager.RemoveAllTabs();
			// The content at index 0 after removal becomes the active video tab, set through
			// StreamInfoCtrl's static method rather than through the controller.
			StreamInfoCtrl.SetActiveVideoTab(tabManager.GetTabContent(0).Control);
		}
		#endregion

		#region drag & drop
		public void CMMain_DragOver(object sender, DragEventArgs e)
		{
			// Only the first dropped file counts. The effect stays None unless that file is a
			// video, a project, or an audio file while a video is loaded.
			e.Effect = DragDropEffects.None;
			string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (files == null || files.Length == 0)
				return;
			MediaType mt = Helper.GetMediaType(files[0]);
			if (mt == MediaType.Video || mt == MediaType.Project || (mt == MediaType.Audio && controller.VideoStream != null))
				e.Effect = DragDropEffects.Copy;
		}

		public void CMMain_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
			if (files == null || files.Length == 0)
				return;
			string file = files[0];
			switch (Helper.GetMediaType(file))
			{
				// A video replaces the current work. Once CheckVideoInUse agrees, the application
				// is reset without starting a new project, and the video loads together with the
				// audio files GUIHelper.AudioMatchList finds in its folder under its base name.
				case MediaType.Video:
					if (!controller.CheckVideoInUse())
						return;
					controller.InitializeApplication(false);
					controller.LoadAudioAndVideo(file, GUIHelper.AudioMatchList(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file)));
					break;
				// An audio file is taken only while a video is loaded; it is passed with no video
				// name, as a one-entry list.
				case MediaType.Audio:
					if (controller.VideoStream != null)
						controller.LoadAudioAndVideo(null, new ArrayList(new string[] { file }));
					break;
				case MediaType.Project:
					if (AskSave())
						OpenProject(file);
					break;
			}
		}
		#endregion

		#region project
		/// <summary>
		/// The using block closes the file once LoadProject returns; LoadProject's bool result is
		/// not used here.
		/// </summary>
		private void OpenProject(string file)
		{
			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
				controller.LoadProject(fs);
		}

		/// <summary>
		/// Asks to save a modified project; false when the user cancels.
		/// </summary>
		private bool AskSave()
		{
			if (!controller.IsModified)
				return true;
			DialogResult dr = MessageBox.Show(Resource.CurrentResource[Resource.QUESTION_SAVE_STATE], Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dr == DialogResult.Cancel)
				return false;
			// Yes saves under the current StateFileName, and an empty name makes Save ask for one.
			// A cancelled or failed save also returns false, so the caller stops.
			return dr == DialogResult.No || Save(controller.StateFileName);
		}

		private bool Save(string file)
		{
			// With no video there is nothing to save, and that counts as success.
			if (controller.VideoStream == null)
				return true;
			if (file == null || file.Length == 0)
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.Filter = "Project (*.cpf)|*.cpf";
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return false;
					file = dlg.FileName;
				}
			}
			try
			{
				// A failing save shows only the exception's message and returns false, which keeps
				// AskSave's caller from going on.
				controller.SaveState(file);
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Resource.CurrentResource[Resource.ERROR]);
				return false;
			}
		}

		private void OnNew(object sender, EventArgs e)
		{
			if (AskSave())
				controller.InitializeApplication(true);
		}

		private void OnOpen(object sender, EventArgs e)
		{
			if (!AskSave())
				return;
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Project (*.cpf)|*.cpf";
				if (dlg.ShowDialog(this) == DialogResult.OK)
					OpenProject(dlg.FileName);
			}
		}

		private void OnSave(object sender, EventArgs e)
		{
			Save(controller.StateFileName);
		}

		private void OnSaveAs(object sender, EventArgs e)
		{
			Save(null);
		}

		private void OnExit(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Settings changed during the session reach disk only here, and only when closing is
			// not cancelled. base.OnClosing runs after this, so Closing handlers see the decided
			// Cancel value.
			e.Cancel = !AskSave();
			if (!e.Cancel)
				Settings.CurrentSettings.CommitChanges();
			base.OnClosing(e);
		}
		#endregion

		#region navigation and cuts
		private void OnNavigate(object sender, EventArgs e)
		{
			if (controller.VideoStream == null)
				return;
			object tag = ((MenuItem)sender).Tag;
			// An int tag steps that many pictures from the current position, for example +1 for
			// Alt+Right and -1 for Alt+Left. Any other tag is a Navigation for MoveToPicture.
			if (tag is int)
				controller.GoToVideoPosition(controller.CurrentVideoPosition + (int)tag);
			else
				controller.MoveToPicture((Navigation)tag);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// keyData is split into key code and modifiers, so the modifier picks the picture
			// type: none for I, Shift for P, Ctrl for B, Alt for the custom step. Only one
			// modifier alone matches; Ctrl+Shift+PgDn therefore falls through to the I-picture
			// case.
			Keys key = keyData & Keys.KeyCode;
			if (controller.VideoStream != null && (key == Keys.PageUp || key == Keys.PageDown))
			{
				bool next = key == Keys.PageDown;
				Keys mod = keyData & Keys.Modifiers;
				if (mod == Keys.Shift)
					controller.MoveToPicture(next ? Navigation.NextPFrame : Navigation.PrevPFrame);
				else if (mod == Keys.Control)
					controller.MoveToPicture(next ? Navigation.NextBFrame : Navigation.PrevBFrame);
				else if (mod == Keys.Alt)
					controller.MoveToPicture(next ? Navigation.NextCustomStep : Navigation.PrevCustomStep);
				else
					controller.MoveToPicture(next ? Navigation.NextIFrame : Navigation.PrevIFrame);
				// Returning true marks the key as handled, so the focused panel never sees it.
				// Without a video, the keys go on to the base class.
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Outside encode mode a cut point must suit the video and every audio stream.
		/// </summary>
		private bool CheckCutPoint(bool cutIn)
		{
			// In encode mode any picture is accepted, because pictures at cut points that are not
			// I-frames get re-encoded.
			if (Settings.CurrentSettings.EncodeMode)
				return true;
			int pos = controller.CurrentVideoPosition;
			decimal fps = controller.VideoStream.FramesPerSecond;
			// Each IsCutInPoint/IsCutOutPoint returns "" when the point fits, otherwise a message.
			// The audio streams are asked only when the video point fits, and their messages are
			// joined one per line.
			string msg = cutIn ? controller.VideoStream.IsCutInPoint(pos, fps) : controller.VideoStream.IsCutOutPoint(pos, fps);
			if (msg == "")
				foreach (BasicAudioStream audio in controller.AudioStreams)
				{
					string amsg = cutIn ? audio.IsCutInPoint(pos, fps) : audio.IsCutOutPoint(pos, fps);
					if (amsg != "")
						msg += amsg + "\n";
				}
			if (msg == "")
				return true;
			// All problems appear in one box, and false leaves the current cut unchanged.
			MessageBox.Show(msg, Resource.CurrentResource[Resource.ERROR]);
			return false;
		}

		private void OnSetCutIn(object sender, EventArgs e)
		{
			if (controller.VideoStream == null || !CheckCutPoint(true))
				return;
			controller.CurrentCut.VideoStream = controller.VideoStream;
			controller.SetCurrentCutStartFrame(controller.CurrentVideoPosition);
		}

		private void OnSetCutOut(object sender, EventArgs e)
		{
			if (controller.VideoStream == null || !CheckCutPoint(false))
				return;
			CutPoint cut = controller.CurrentCut;
			cut.VideoStream = controller.VideoStream;
			Bitmap bmp = null;
			bool created;
			// The cut-out picture is decoded as 24-bit RGB (ConversionType.Normal) and stored on
			// the cut as CutOutFrame before the end frame is set.
			VideoDecoder.GetPicture(cut.VideoStream, ConversionType.Normal, controller.CurrentVideoPosition, ref bmp, out created);
			cut.CutOutFrame = bmp;
			controller.SetCurrentCutEndFrame(controller.CurrentVideoPosition);
			controller.CurrentCutOut = cut;
		}

		private void OnAddToCutList(object sender, EventArgs e)
		{
			CutPoint cut = controller.CurrentCut;
			// A cut is taken only with a video, a set start (-1 means unset) and an end not before
			// the start. Equal start and end pass, giving a one-picture cut.
			if (cut.VideoStream == null || cut.StartFrame == -1 || cut.EndFrame < cut.StartFrame)
				return;
			// ArrayList.Clone is a shallow copy: the cut gets its own list, so later changes to
			// the controller's list leave it alone, but it shares the same stream objects.
			cut.AudioStreams = (ArrayList)controller.AudioStreams.Clone();
			if (controller.Cuts.Count > 0)
			{
				// the first cut decides the number and the kinds of the audio streams
				CutPoint first = controller.Cuts[0];
				if (first.AudioStreams.Count != cut.AudioStreams.Count)
				{
					MessageBox.Show(Resource.CurrentResource[Resource.NO_OF_AUDIO], Resource.CurrentResource[Resource.ERROR]);
					return;
				}
				// Streams are compared by position and runtime type, so the same kinds of stream
				// in a different order are refused too.
				for (int j = 0; j < first.AudioStreams.Count; j++)
					if (first.AudioStreams[j].GetType() != cut.AudioStreams[j].GetType())
					{
						MessageBox.Show(Resource.CurrentResource[Resource.ORDER_OF_AUDIO], Resource.CurrentResource[Resource.ERROR]);
						return;
					}
			}
			controller.AddToCutList(cut);
		}

		private void OnQuickJump(object sender, EventArgs e)
		{
			if (controller.VideoStream != null)
				controller.CallQuickJump();
		}

		private void OnVideoPositionUpdated(int position)
		{
			// Negative positions, and positions arriving with no decoder, are ignored. The picture
			// box is refreshed only when GetPicture returns true.
			if (controller.CurrentDecoder == null || position < 0)
				return;
			bool created;
			if (controller.CurrentDecoder.GetPicture(position, ref currentPicture, false, out created))
			{
				picCurrent.Image = currentPicture;
				picCurrent.Invalidate();
			}
		}

		private void OnSetDefaults(bool newProject)
		{
			// A reset clears the shown picture and rebuilds the marker list, which ends up empty
			// when no video is loaded.
			picCurrent.Image = null;
			OnMarkerChanged();
		}
		#endregion

		#region cut, preview and settings
		private void OnCut(object sender, EventArgs e)
		{
			if (controller.Cuts.Count == 0)
				return;
			using (CutDialog dlg = new CutDialog(controller))
			{
				// the second start button cuts and closes the program
				DialogResult dr = dlg.ShowDialog(this);
				// The fourth argument is the unattended flag that OnFirstIdle takes from the
				// command line; this dialog path always passes false.
				if (dr == DialogResult.OK || dr == DialogResult.Yes)
					controller.ProcessCut(controller.Cuts, dlg.CutFileName, dr == DialogResult.Yes || Settings.CurrentSettings.ForceCutAndClose, false);
			}
		}

		private void OnCutAudioOnly(object sender, EventArgs e)
		{
			// This needs at least one cut with audio. The proposed name comes from the first audio
			// name of the first cut, so show.mp2 suggests show_cut, and a chosen
			// C:\out\show_cut.mp2 is passed on as C:\out\show_cut.
			if (controller.Cuts.Count == 0 || controller.Cuts[0].AudioStreams.Count == 0)
				return;
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.FileName = Path.GetFileNameWithoutExtension(controller.Cuts[0].AudioNames[0]) + "_cut";
				// the cut gets a name without extension; each audio stream adds its own
				if (dlg.ShowDialog(this) == DialogResult.OK)
					controller.CutAudioOnly(Path.Combine(Path.GetDirectoryName(dlg.FileName), Path.GetFileNameWithoutExtension(dlg.FileName)));
			}
		}

		private void OnPreview(object sender, EventArgs e)
		{
			// A preview runs when there is a cut list, or when the current cut has both its start
			// and end set (neither is -1).
			if (controller.Cuts.Count > 0 || (controller.CurrentCut.StartFrame != -1 && controller.CurrentCut.EndFrame != -1))
				controller.PreviewAll();
		}

		private void OnSettings(object sender, EventArgs e)
		{
			controller.CallSettings(guiPresetData);
		}
		#endregion

		#region markers
		private void OnSetMarker(object sender, EventArgs e)
		{
			if (controller.VideoStream != null)
				controller.SetMarker(controller.CurrentVideoPosition);
		}

		private void OnMarkerChanged()
		{
			// The list is rebuilt in the order of AllMarkers, so a list index matches the marker
			// index that InvokeMarker and RemoveMarker take.
			lbMarker.Items.Clear();
			if (controller.VideoStream == null)
				return;
			foreach (int pos in controller.AllMarkers)
				lbMarker.Items.Add(GUIHelper.FormatFrameTimeAndType(pos, controller.VideoStream));
		}

		private void OnMarkerInvoke(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and that value is passed on as is.
			controller.InvokeMarker(lbMarker.SelectedIndex);
		}

		private void OnMarkerRemove(object sender, EventArgs e)
		{
			controller.RemoveMarker(lbMarker.SelectedIndex);
		}

		private void OnMarkerKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				controller.RemoveMarker(lbMarker.SelectedIndex);
			else if (e.KeyCode == Keys.Enter)
				controller.InvokeMarker(lbMarker.SelectedIndex);
		}
		#endregion

		[STAThread]
		static void Main(string[] args)
		{
			// The base classes' design-mode flags are cleared before any control is built.
			MainBaseControl.designMode = false;
			GUIBaseForm.designMode = false;
			// The UI culture comes from the Language setting (en by default) and is set before the
			// main window is created.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.CurrentSettings.Language);
			Helper.useNTSCDropFrame = Settings.CurrentSettings.UseNTSCDropFrame;
			Application.EnableVisualStyles();
			CMMain main = new CMMain();
			// Command-line work waits until the first idle, when the message loop is running and
			// the window exists.
			Application.Idle += new EventHandler(main.OnFirstIdle);
			Application.Run(main);
		}

		/// <summary>
		/// The command line is read once the window shows: it loads a project and may start a cut.
		/// </summary>
		private void OnFirstIdle(object sender, EventArgs e)
		{
			// The handler unhooks itself first, so the command line is handled only once even
			// though Idle keeps firing.
			Application.Idle -= new EventHandler(OnFirstIdle);
			string[] args = Environment.GetCommandLineArgs();
			Stream project = null;
			try
			{
				// args[0] is the program, so fewer than two entries mean no project.
				// ParseCommandLine returns null when no project file is named, and a false
				// LoadProject ends the work here.
				project = args.Length < 2 ? null : CLI.ParseCommandLine(args);
				if (project == null || !controller.LoadProject(project))
					return;
				// CmdCut, CmdCutAudio, CmdOutFile, CmdCloseApp and CmdUnattended come from the
				// controller after loading the project, whose CmdArgs row CLI filled from the
				// switches.
				if (controller.CmdCut)
					controller.ProcessCut(controller.Cuts, controller.CmdOutFile, controller.CmdCloseApp, controller.CmdUnattended);
				else if (controller.CmdCutAudio)
				{
					controller.CutAudioOnly(controller.CmdOutFile);
					if (controller.CmdCloseApp)
					{
						// as ProcessCut does before it closes: no question about the project after the cut
						controller.SetModified(false);
						Close();
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure here, such as an unreadable project or a switch given without its
				// value, shows only its message, and the window stays open.
				MessageBox.Show(ex.Message, Resource.CurrentResource[Resource.ERROR]);
			}
		}
	}
}
