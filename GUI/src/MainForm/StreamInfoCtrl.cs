using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Configuration;
using Zenrario.AVStreams;
using Zenrario.Algorithms;
using Zenrario.Common;

namespace GUI.MainForm
{
	/// <summary>
	/// Summary description for StreamInfoCtrl.
	/// </summary>
	public class StreamInfoCtrl : GUI.MainForm.MainBaseControl
	{
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Button butOpenVideo;
		private System.Windows.Forms.Button butOpenAudio;
		private System.Windows.Forms.Panel panelVideo;
		private System.Windows.Forms.Label lblVideoFileName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblVideoLength;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label lblResolution;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblRatio;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label lblFrameRate;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblBitrate;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label lblVBVBuffer;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel panelAudio;
		private System.Windows.Forms.ListView listViewAudioStream;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.OpenFileDialog openVideoDialog;
		private System.Windows.Forms.OpenFileDialog openAudioDialog;
		private System.Windows.Forms.ContextMenu cmAudio;
		private System.Windows.Forms.MenuItem menuAdjustDelay;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuRemoveAudio;
		private System.Windows.Forms.Button butMoveAudioDown;
		private System.Windows.Forms.Button butMoveAudioUp;
		private System.Windows.Forms.ToolTip stdToolTip;
		private System.Windows.Forms.Button btnCloseTab;
		private System.Windows.Forms.Button btnNewTab;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Shared by every tab. The static State event handlers reach the active tab's labels and
		/// list only through this field.
		/// </summary>
		private static StreamInfoCtrl mi_SelectedTab = null;
		/// <summary>
		/// Always points at the stream set of the active tab. SetActiveVideoTab and the first
		/// constructor call repoint it; it is never copied.
		/// </summary>
		private static cStreamSet mi_StreamSet = new cStreamSet();
		private cStreamSet mi_MyStreams = new cStreamSet();

		// Instance destructor
		protected override void Dispose(bool disposing)
		{
			// Always cleanup the streams, never let it alone for the Garbage Collector :-)
			this.mi_MyStreams.Reset();

			// The stream reset above runs for finalizer calls too; only the component container is
			// limited to disposing == true.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// Returning the MyStreams property for the active tab
		public static cStreamSet Streams
		{
			get
			{
				return mi_StreamSet;
			}
		}

		// Name of the video file opened in this tab
		public string VideoFile
		{
			get
			{
				if (mi_MyStreams.VideoStream == null)
				{
					return "";
				}
				return ((BasicPacketStream)mi_MyStreams.VideoStream).StreamName;
			}
		}

		// Let GUI.MainForm switch active tab
		public static void SetActiveVideoTab(Control i_SelectedCtrl)
		{
			// Throws InvalidCastException if the control passed is not a StreamInfoCtrl.
			mi_SelectedTab = (StreamInfoCtrl)i_SelectedCtrl;
			mi_StreamSet = mi_SelectedTab.mi_MyStreams;
		}


		// Initialize variables
		public StreamInfoCtrl()
		{
			// Only the first instance registers the event handlers...
			if (mi_SelectedTab == null)
			{
				// The handlers below are static and work on whichever tab is selected, so one
				// registration serves all tabs. Registering once per instance would run each
				// handler once per tab.
				mi_SelectedTab = this;
				mi_StreamSet = mi_MyStreams;

				State.SetDefaults += new SetDefaultsDelegate(OnSetDefaults);
				State.AudioVideoOpened += new AudioVideoOpenedDelegate(OnAudioVideoOpened);
				State.VideoPositionUpdated += new VideoPositionUpdatedDelegate(OnVideoPositionUpdated);
				State.SettingsChanged += new SettingsChangedDelegate(OnSettingsChanged);
			}

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			panelVideo.ContextMenu = new ContextMenu(new MenuItem[] { new MenuItem("Create chapter at the current picture", new EventHandler(menuCreateChapter_Click)) });
		}

		// The stream info creates the chapters, at the current picture of its video
		private void menuCreateChapter_Click(object sender, System.EventArgs e)
		{
			if (State.VideoStream != null)
				State.CreateChapter(State.CurrentVideoPosition);
		}

		// Loading the resources from its own executable
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StreamInfoCtrl));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.panelControl = new System.Windows.Forms.Panel();
			this.btnCloseTab = new System.Windows.Forms.Button();
			this.butOpenAudio = new System.Windows.Forms.Button();
			this.butMoveAudioUp = new System.Windows.Forms.Button();
			this.butMoveAudioDown = new System.Windows.Forms.Button();
			this.btnNewTab = new System.Windows.Forms.Button();
			this.butOpenVideo = new System.Windows.Forms.Button();
			this.panelVideo = new System.Windows.Forms.Panel();
			this.lblVideoFileName = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblVideoLength = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.lblResolution = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblRatio = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.lblFrameRate = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblBitrate = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lblVBVBuffer = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.panelAudio = new System.Windows.Forms.Panel();
			this.listViewAudioStream = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.openVideoDialog = new System.Windows.Forms.OpenFileDialog();
			this.openAudioDialog = new System.Windows.Forms.OpenFileDialog();
			this.cmAudio = new System.Windows.Forms.ContextMenu();
			this.menuAdjustDelay = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuRemoveAudio = new System.Windows.Forms.MenuItem();
			this.stdToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelControl.SuspendLayout();
			this.panelVideo.SuspendLayout();
			this.panelAudio.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelControl
			// 
			resources.ApplyResources(this.panelControl, "panelControl");
			this.panelControl.Controls.Add(this.btnCloseTab);
			this.panelControl.Controls.Add(this.butOpenAudio);
			this.panelControl.Controls.Add(this.butMoveAudioUp);
			this.panelControl.Controls.Add(this.butMoveAudioDown);
			this.panelControl.Controls.Add(this.btnNewTab);
			this.panelControl.Name = "panelControl";
			this.stdToolTip.SetToolTip(this.panelControl, resources.GetString("panelControl.ToolTip"));
			// 
			// btnCloseTab
			// 
			resources.ApplyResources(this.btnCloseTab, "btnCloseTab");
			this.btnCloseTab.Name = "btnCloseTab";
			this.stdToolTip.SetToolTip(this.btnCloseTab, resources.GetString("btnCloseTab.ToolTip"));
			this.btnCloseTab.Click += new System.EventHandler(this.btnCloseTab_Click);
			// 
			// butOpenAudio
			// 
			resources.ApplyResources(this.butOpenAudio, "butOpenAudio");
			this.butOpenAudio.Name = "butOpenAudio";
			this.stdToolTip.SetToolTip(this.butOpenAudio, resources.GetString("butOpenAudio.ToolTip"));
			this.butOpenAudio.Click += new System.EventHandler(this.butOpenAudio_Click);
			// 
			// butMoveAudioUp
			// 
			resources.ApplyResources(this.butMoveAudioUp, "butMoveAudioUp");
			this.butMoveAudioUp.Name = "butMoveAudioUp";
			this.stdToolTip.SetToolTip(this.butMoveAudioUp, resources.GetString("butMoveAudioUp.ToolTip"));
			this.butMoveAudioUp.Click += new System.EventHandler(this.butMoveAudioUp_Click);
			// 
			// butMoveAudioDown
			// 
			resources.ApplyResources(this.butMoveAudioDown, "butMoveAudioDown");
			this.butMoveAudioDown.Name = "butMoveAudioDown";
			this.stdToolTip.SetToolTip(this.butMoveAudioDown, resources.GetString("butMoveAudioDown.ToolTip"));
			this.butMoveAudioDown.Click += new System.EventHandler(this.butMoveAudioDown_Click);
			// 
			// btnNewTab
			// 
			resources.ApplyResources(this.btnNewTab, "btnNewTab");
			this.btnNewTab.Name = "btnNewTab";
			this.stdToolTip.SetToolTip(this.btnNewTab, resources.GetString("btnNewTab.ToolTip"));
			this.btnNewTab.Click += new System.EventHandler(this.btnNewTab_Click);
			// 
			// butOpenVideo
			// 
			resources.ApplyResources(this.butOpenVideo, "butOpenVideo");
			this.butOpenVideo.Name = "butOpenVideo";
			this.stdToolTip.SetToolTip(this.butOpenVideo, resources.GetString("butOpenVideo.ToolTip"));
			this.butOpenVideo.Click += new System.EventHandler(this.butOpenVideo_Click);
			// 
			// panelVideo
			// 
			resources.ApplyResources(this.panelVideo, "panelVideo");
			this.panelVideo.Controls.Add(this.lblVideoFileName);
			this.panelVideo.Controls.Add(this.label8);
			this.panelVideo.Controls.Add(this.lblVideoLength);
			this.panelVideo.Controls.Add(this.label21);
			this.panelVideo.Controls.Add(this.lblResolution);
			this.panelVideo.Controls.Add(this.label10);
			this.panelVideo.Controls.Add(this.lblRatio);
			this.panelVideo.Controls.Add(this.label11);
			this.panelVideo.Controls.Add(this.lblFrameRate);
			this.panelVideo.Controls.Add(this.label12);
			this.panelVideo.Controls.Add(this.lblBitrate);
			this.panelVideo.Controls.Add(this.label13);
			this.panelVideo.Controls.Add(this.lblVBVBuffer);
			this.panelVideo.Controls.Add(this.label14);
			this.panelVideo.Controls.Add(this.butOpenVideo);
			this.panelVideo.Name = "panelVideo";
			this.stdToolTip.SetToolTip(this.panelVideo, resources.GetString("panelVideo.ToolTip"));
			// 
			// lblVideoFileName
			// 
			resources.ApplyResources(this.lblVideoFileName, "lblVideoFileName");
			this.lblVideoFileName.Name = "lblVideoFileName";
			this.stdToolTip.SetToolTip(this.lblVideoFileName, resources.GetString("lblVideoFileName.ToolTip"));
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.stdToolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
			// 
			// lblVideoLength
			// 
			resources.ApplyResources(this.lblVideoLength, "lblVideoLength");
			this.lblVideoLength.Name = "lblVideoLength";
			this.stdToolTip.SetToolTip(this.lblVideoLength, resources.GetString("lblVideoLength.ToolTip"));
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			this.stdToolTip.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
			// 
			// lblResolution
			// 
			resources.ApplyResources(this.lblResolution, "lblResolution");
			this.lblResolution.Name = "lblResolution";
			this.stdToolTip.SetToolTip(this.lblResolution, resources.GetString("lblResolution.ToolTip"));
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.stdToolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			// 
			// lblRatio
			// 
			resources.ApplyResources(this.lblRatio, "lblRatio");
			this.lblRatio.Name = "lblRatio";
			this.stdToolTip.SetToolTip(this.lblRatio, resources.GetString("lblRatio.ToolTip"));
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.stdToolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			// 
			// lblFrameRate
			// 
			resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
			this.lblFrameRate.Name = "lblFrameRate";
			this.stdToolTip.SetToolTip(this.lblFrameRate, resources.GetString("lblFrameRate.ToolTip"));
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.stdToolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
			// 
			// lblBitrate
			// 
			resources.ApplyResources(this.lblBitrate, "lblBitrate");
			this.lblBitrate.Name = "lblBitrate";
			this.stdToolTip.SetToolTip(this.lblBitrate, resources.GetString("lblBitrate.ToolTip"));
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.stdToolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
			// 
			// lblVBVBuffer
			// 
			resources.ApplyResources(this.lblVBVBuffer, "lblVBVBuffer");
			this.lblVBVBuffer.Name = "lblVBVBuffer";
			this.stdToolTip.SetToolTip(this.lblVBVBuffer, resources.GetString("lblVBVBuffer.ToolTip"));
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			this.stdToolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
			// 
			// panelAudio
			// 
			resources.ApplyResources(this.panelAudio, "panelAudio");
			this.panelAudio.Controls.Add(this.listViewAudioStream);
			this.panelAudio.Name = "panelAudio";
			this.stdToolTip.SetToolTip(this.panelAudio, resources.GetString("panelAudio.ToolTip"));
			// 
			// listViewAudioStream
			// 
			resources.ApplyResources(this.listViewAudioStream, "listViewAudioStream");
			this.listViewAudioStream.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader10});
			this.listViewAudioStream.FullRowSelect = true;
			this.listViewAudioStream.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewAudioStream.HideSelection = false;
			this.listViewAudioStream.MultiSelect = false;
			this.listViewAudioStream.Name = "listViewAudioStream";
			this.stdToolTip.SetToolTip(this.listViewAudioStream, resources.GetString("listViewAudioStream.ToolTip"));
			this.listViewAudioStream.View = System.Windows.Forms.View.Details;
			this.listViewAudioStream.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewAudioStream_KeyDown);
			this.listViewAudioStream.SelectedIndexChanged += new System.EventHandler(this.listViewAudioStream_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader5
			// 
			resources.ApplyResources(this.columnHeader5, "columnHeader5");
			// 
			// columnHeader6
			// 
			resources.ApplyResources(this.columnHeader6, "columnHeader6");
			// 
			// columnHeader10
			// 
			resources.ApplyResources(this.columnHeader10, "columnHeader10");
			// 
			// openVideoDialog
			// 
			this.openVideoDialog.Filter = ((string)(configurationAppSettings.GetValue("VideoDialog.Filter", typeof(string))));
			resources.ApplyResources(this.openVideoDialog, "openVideoDialog");
			// 
			// openAudioDialog
			// 
			this.openAudioDialog.Filter = ((string)(configurationAppSettings.GetValue("AudioDialog.Filter", typeof(string))));
			resources.ApplyResources(this.openAudioDialog, "openAudioDialog");
			// 
			// cmAudio
			// 
			this.cmAudio.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuAdjustDelay,
            this.menuItem9,
            this.menuRemoveAudio});
			resources.ApplyResources(this.cmAudio, "cmAudio");
			this.cmAudio.Popup += new System.EventHandler(this.cmAudio_Popup);
			// 
			// menuAdjustDelay
			// 
			resources.ApplyResources(this.menuAdjustDelay, "menuAdjustDelay");
			this.menuAdjustDelay.Index = 0;
			this.menuAdjustDelay.Click += new System.EventHandler(this.menuAdjustDelay_Click);
			// 
			// menuItem9
			// 
			resources.ApplyResources(this.menuItem9, "menuItem9");
			this.menuItem9.Index = 1;
			// 
			// menuRemoveAudio
			// 
			resources.ApplyResources(this.menuRemoveAudio, "menuRemoveAudio");
			this.menuRemoveAudio.Index = 2;
			this.menuRemoveAudio.Click += new System.EventHandler(this.menuRemoveAudio_Click);
			// 
			// StreamInfoCtrl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ContextMenu = this.cmAudio;
			this.Controls.Add(this.panelAudio);
			this.Controls.Add(this.panelVideo);
			this.Controls.Add(this.panelControl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StreamInfoCtrl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.stdToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.StreamInfoCtrl_Load);
			this.panelControl.ResumeLayout(false);
			this.panelVideo.ResumeLayout(false);
			this.panelAudio.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void StreamInfoCtrl_Load(object sender, System.EventArgs e)
		{
			openVideoDialog.InitialDirectory = Settings.CurrentSettings.OpenDialogs_InitialDirectory;
		}

		// Method for opening the video file dialog
		private void butOpenVideo_Click(object sender, System.EventArgs e)
		{
			string strFilenameWithoutExtension;
			ArrayList audioFilenames;

			if (!State.CheckVideoInUse())
			{
				return;
			}

			// If user doesn't use ok in the video file dialog anything more can be done backs to GUI.MainForm
			if (openVideoDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// GetDirectoryName is only reached with a non-empty file name.
			if (openVideoDialog.FileName != "")
				Settings.CurrentSettings.OpenDialogs_InitialDirectory = System.IO.Path.GetDirectoryName(openVideoDialog.FileName);

			// Searching for matching audio files after the filename pattern and if the video file has choosen 
			// from file dialog
			strFilenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(openVideoDialog.FileName);
			audioFilenames = GUIHelper.AudioMatchList(System.IO.Path.GetDirectoryName(openVideoDialog.FileName), strFilenameWithoutExtension);

			// Initializing the internal data of the form because we loading a new video an no action
			// must be passing on as this point
			State.InitializeApplication(false);

			// Loading new files checking it and updating the GUI.MainForm, Loading also possibly given audio streams
			if ((State.LoadAudioAndVideo(openVideoDialog.FileName, audioFilenames) == DialogResult.OK) && (audioFilenames.Count == 0))
			{
				// When loading succeeded but no audio file matched the name pattern, the user is
				// asked for an audio file right away.
				butOpenAudio_Click(sender, e);
			}
		}

		// With this method it's possible to open additional audio streams to the video stream. This should usually for 
		// splitted MPEG-2 stream (after DVD patterns)... so there's normally one audio stream at one video stream but in 
		// case of VSH injected audio streams into a video stream it's required that one video stream has several different audio 
		// streams (without any relationship to pattern filenames)
		private void butOpenAudio_Click(object sender, System.EventArgs e)
		{
			if (openVideoDialog.FileName != "")
			{
				openAudioDialog.InitialDirectory = System.IO.Path.GetDirectoryName(openVideoDialog.FileName);
			}
			else
			{
				openAudioDialog.InitialDirectory = openVideoDialog.InitialDirectory;
			}
			// Cleared so the dialog does not preselect the previously chosen audio file.
			openAudioDialog.FileName = "";
			if (openAudioDialog.ShowDialog() == DialogResult.OK)
			{
				ArrayList audioFilenames = new ArrayList();
				audioFilenames.Add(openAudioDialog.FileName);
				// No video file name is passed, only the single chosen audio file.
				State.LoadAudioAndVideo(null, audioFilenames);
			}
		}

		private void butMoveAudioUp_Click(object sender, System.EventArgs e)
		{
			State.MoveSelectedAudioUp();
		}

		private void butMoveAudioDown_Click(object sender, System.EventArgs e)
		{
			State.MoveSelectedAudioDown();
		}

		// Adding a new video panel also incl. all necessary controls to the client area
		private void btnNewTab_Click(object sender, System.EventArgs e)
		{
			CMMain.globalApplication.AddNewVideoTab();
		}

		// Deleting existing panel in the client area with its own videpanel controls
		private void btnCloseTab_Click(object sender, System.EventArgs e)
		{
			CMMain.globalApplication.RemoveVideoTab(this);
		}


		#region Callback EventHandler Methods

		// Resetting all values for new initialize, we cannot use all strings etc. for cleanup
		private static void OnSetDefaults(bool b_NewProject)
		{
			// Resets the active tab's set: disposes its video stream, closes its decoder and drops
			// its audio streams and cut points.
			StreamInfoCtrl.Streams.Reset();

			// Only the selected tab is cleared; other tabs keep their labels.
			mi_SelectedTab.Enabled = true;
			mi_SelectedTab.lblVideoFileName.Text = String.Empty;
			mi_SelectedTab.lblVideoLength.Text = String.Empty;
			mi_SelectedTab.lblVBVBuffer.Text = String.Empty;
			mi_SelectedTab.lblResolution.Text = String.Empty;
			mi_SelectedTab.lblRatio.Text = String.Empty;
			mi_SelectedTab.lblFrameRate.Text = String.Empty;
			mi_SelectedTab.lblBitrate.Text = String.Empty;
			mi_SelectedTab.butOpenAudio.Enabled = false;
			mi_SelectedTab.butMoveAudioUp.Enabled = false;
			mi_SelectedTab.butMoveAudioDown.Enabled = false;
			mi_SelectedTab.listViewAudioStream.Items.Clear();
		}

		// Updating our labels after open a new audio or video resource
		private static void OnAudioVideoOpened(bool videoOpened, bool audioOpened, bool reOpened)
		{
			if (videoOpened && (State.VideoStream != null))
			{
				// Checking whether we should show the full path informations or only the filenames
				if (!Settings.CurrentSettings.DisplayFullPathInformations)
				{
					mi_SelectedTab.lblVideoFileName.Text = System.IO.Path.GetFileName(((BasicPacketStream)State.VideoStream).StreamName);
				}
				else
				{
					mi_SelectedTab.lblVideoFileName.Text = ((BasicPacketStream)State.VideoStream).StreamName;
				}
				mi_SelectedTab.butOpenAudio.Enabled = true;
				mi_SelectedTab.lblVideoLength.Text = Helper.FramesToTimeString(((BasicVideoStream)State.VideoStream).PicturesCount, ((BasicVideoStream)State.VideoStream).FramesPerSecond);
				mi_SelectedTab.UpdateVideoInformations();
			}

			// Rebuild must run first: UpdateAudioInformations only fills sub-items of rows that
			// already exist and skips everything while the list is empty.
			mi_SelectedTab.RebuildAudioStreamsListView();
			mi_SelectedTab.UpdateAudioInformations();
		}

		// After settings update the data if neccessary, only useful when there's any video opened
		private static void OnSettingsChanged()
		{
			// All flags are true so a changed full-path setting is applied to the video label and
			// the audio rows. The video part still runs only if State.VideoStream is not null.
			OnAudioVideoOpened(true, true, true);
		}

		// Updating video and audio labels (e.g. after seek the video file by mouse event)
		private static void OnVideoPositionUpdated(int newPosition)
		{
			mi_SelectedTab.UpdateVideoInformations();
			mi_SelectedTab.UpdateAudioInformations();
		}

		#endregion Callback EventHandler Methods

		#region Methods and Events for Working with the Audio ListView-Control

		// Handling the key strokes in a event method instead of using the
		// ContextMenu.- MenuItem Shortcut Properties (It's really buggy to get this
		// method working correctly...)
		private void listViewAudioStream_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Delete)
			{
				State.DeleteSelectedAudio();
			}
		}

		// User can select an audio stream with the mouse (left mouse button)
		private void listViewAudioStream_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listViewAudioStream.SelectedIndices.Count > 0)
			{
				State.SelectedAudioIndex = listViewAudioStream.SelectedIndices[0];
			} 
			else
			{
				// -1 marks that no audio row is selected.
				State.SelectedAudioIndex = -1;
			}
		}

		// Event method for context menu "remove"
		private void menuRemoveAudio_Click(object sender, System.EventArgs e)
		{
			State.DeleteSelectedAudio();
		}

		// Event method for context menu "adjust delay"
		private void menuAdjustDelay_Click(object sender, System.EventArgs e)
		{
			State.AdjustSelectedAudioDelay();
		}

		// Grey out audio context menu if no selected audio item is available for double safety (there's also a check in
		// the backend)
		private void cmAudio_Popup(object sender, System.EventArgs e)
		{
			bool blnMenuVisible = (listViewAudioStream.SelectedItems.Count != 0);

			foreach (System.Windows.Forms.MenuItem menuItem in cmAudio.MenuItems)
			{
				// Items are hidden rather than greyed, so the menu shows nothing without a
				// selection.
				menuItem.Visible = blnMenuVisible;
			}
		}

		#endregion Methods and Events for Working with the Audio ListView-Control

		#region Private Methods for Updating GUI.MainForm

		// Updating all video fields such as resolution etc. and do it incl. rounding the bitrate value
		private void UpdateVideoInformations()
		{
			Sequence seq = null;
			// A negative position means no frame is current. In that case, and when no preceding
			// Sequence header is found, the first sequence header is used.
			if (State.CurrentVideoPosition >= 0)
			{
				Mpeg12Object pic = ((BasicVideoStream)State.VideoStream).GetPicture(State.CurrentVideoPosition);
				if (pic != null)
				{
					seq = (Sequence)State.VideoStream.GetPrevMpeg12Object(typeof(Sequence), pic);
				}
			}
			if (seq == null)
			{
				seq = State.VideoStream.Sequence0;
			}

			lblResolution.Text = String.Format("{0}x{1}{2}", seq.horizontal_size_value, seq.vertical_size_value, (seq.progressive_sequence?'p':'i'));
			// A sequence extension marks MPEG-2; its aspect codes are looked up in a different
			// table than MPEG-1's.
			if (seq.sequence_extension_exist)
			{
				lblRatio.Text = Mpeg12VideoConst.Mpeg2RatioInfo[seq.aspect_ratio_information];
			}
			else
			{
				lblRatio.Text = Mpeg12VideoConst.Mpeg1RatioInfo[seq.aspect_ratio_information];
			}
			// Codes 1 to 8 are the frame rates defined for MPEG-1/2 sequence headers; any other
			// code shows the localized "unknown" text.
			if (seq.frame_rate_code >= 1 && seq.frame_rate_code <= 8)
			{
				lblFrameRate.Text = ((BasicVideoStream)State.VideoStream).FramesPerSecond.ToString("0.##") + " fps";
			}
			else
			{
				lblFrameRate.Text = StringResources.Resource.CurrentResource["UNKNOWN"];
			}
			// In an MPEG-1 header without extension, 262143 (2^18 − 1, all bits set) is shown as
			// VBR instead of a rate.
			if (!seq.sequence_extension_exist && (seq.bit_rate_value == 262143))
			{
				lblBitrate.Text = "Mpeg-1 VBR";
			}
			else
			{
				// Example: 64.25 shows as "64.3 kBit/s", 9800.4 as "9800 kBit/s".
				string roundStr = (seq.BitrateKbps < 100) ? "0.0" : "0";		// round up value, so high bitrates show no comma
				lblBitrate.Text = seq.BitrateKbps.ToString(roundStr) + " kBit/s";
			}
			lblVBVBuffer.Text = seq.vbv_buffer_size_value.ToString() + " kWords";
		}

		// Updating the audio values such as bitrate etc. and also incl rounding of bitrate value
		private void UpdateAudioInformations()
		{
			// Only if any audio stream is open we possibly update other audio informations incl. the listView control
			// for including the status of the video position.
			// In all cases when we have read an empty or a damaged audio stream, there's no informations we can display
			if (State.AudioStreams.Count > 0 && listViewAudioStream.Items.Count > 0)
			{
				// Update for all used audio streams
				for (int iLoop = 0; iLoop < State.AudioStreams.Count; iLoop++)
				{
					// Initial start for beginning with the first audio sample
					int iSamplePosition = 0;
					// Get the current audio sample after video position
					if (State.CurrentVideoPosition >= 0 && State.CurrentVideoPosition != Int32.MaxValue)
					{
						// State.CurrentVideoPosition is frame, need to get picture number to convert to ms, exactly.
						iSamplePosition = State.AudioStream(iLoop).GetLessOrSame((decimal)State.CurrentVideoPosition * 1000 / ((BasicVideoStream)State.VideoStream).FramesPerSecond);
					}
					// The frame is converted to milliseconds before the lookup; frame 250 at 25
					// fps gives 10000 ms. GetLessOrSame returns the sample at or before that time.
					// Int32.MaxValue and negative positions fall back to sample 0.
					AudioType sample = State.AudioStream(iLoop).GetSample(iSamplePosition);
					// Update audio description
					ListViewItem item = listViewAudioStream.Items[iLoop];
					// Sub-items 2 to 6 match the seven columns created in
					// RebuildAudioStreamsListView; columns 0 and 1 (name, length) are set there.
					// Row iLoop is assumed to belong to audio stream iLoop.
					item.SubItems[2].Text = sample.Description;
					// Update audio bitrate
					item.SubItems[3].Text = String.Format("{0} kBit/s", sample.Bitrate / 1000);
					// Update audio samplerate
					item.SubItems[4].Text = String.Format("{0} Hz", sample.Samplerate);
					// Update audio channel mode
					string mode = sample.Mode;
					// A leading "~" marks a resource key rather than display text.
					if (mode.StartsWith("~"))		// check, if localized string available
					{
						mode = StringResources.Resource.CurrentResource[mode];
					}
					item.SubItems[5].Text = mode;
					// Update audio start delay
					item.SubItems[6].Text = String.Format("{0} ms", State.AudioStream(iLoop).StartDelay);
				}
			}
		}

		// Rebuilding the audio streams list view where after add or remove another streams
		private void RebuildAudioStreamsListView()
		{
			// Clearing the list view control
			listViewAudioStream.Items.Clear();

			// Fill up all audio streams (maybe we have multiple audio streams and we'll fill up also the list view control)
			for (int loopCounter = 0; loopCounter < State.AudioStreams.Count; loopCounter ++)
			{
				// audioObject is a basic audio stream from file reader
				BasicAudioStream audioObject = State.AudioStream(loopCounter);

				// Checking whether we should show the full path informations or only the filenames
				String strFilename;

				if (!Settings.CurrentSettings.DisplayFullPathInformations)
				{
					strFilename = System.IO.Path.GetFileName(audioObject.StreamName);
				} 
				else
				{
					strFilename = audioObject.StreamName;
				}

				// Small convert to Time String Format
				String strLength;

				// Adding to a default DateTime turns milliseconds into a time of day: 3723004 ms
				// gives "01:02:03,004". HH shows hours of the day only, so 24 h or more wraps
				// around.
				strLength = new DateTime().AddMilliseconds((double)audioObject.Length).ToString("HH:mm:ss,fff");

				// Build the list view item
				ListViewItem newItem = new ListViewItem(new string[7] { strFilename, strLength, "", "", "", "", ""});

				// Putting a new list view item into the list view control
				listViewAudioStream.Items.Add(newItem);
			}

			// If we have checked the audio streams and more than 0 audio streams are found ... we acctive the first audio 
			// stream in the list view control
			if (listViewAudioStream.Items.Count > 0)
			{
				// Relies on State.SelectedAudioIndex being a valid row index whenever rows exist;
				// -1 or an index past the last row throws ArgumentOutOfRangeException here.
				listViewAudioStream.Items[State.SelectedAudioIndex].Selected = true;
				butMoveAudioUp.Enabled = butMoveAudioDown.Enabled = true;
			} 
			else
			{
				butMoveAudioUp.Enabled = butMoveAudioDown.Enabled = false;
			}
		}
		
		#endregion Private Methods for Updating GUI.MainForm

		/// <summary>
		/// Clearing the Window-Dataset with audio streams, selected output trees, resetting the frames ...
		/// </summary>
		public class cStreamSet
		{
			#region Private Values

			/// <summary>
			/// Per instance, so every cStreamSet (every tab) keeps its own pair of cut points.
			/// Reset on a set replaces only that set's cut points.
			/// </summary>
			private Zenrario.Algorithms.CutPoint _currentCut;
			private Zenrario.Algorithms.CutPoint _currentCutOut;

			#endregion Private Values

			#region Public Values

			public Zenrario.AVStreams.BasicVideoStream VideoStream;
			public VideoDecoder CurrentDecoder;
			public System.Collections.ArrayList AudioStreams;
			public Zenrario.Algorithms.CutPoint CurrentCut
			{
				get
				{
					return _currentCut;
				}
				set
				{
					_currentCut = value;
				}
			}
			public Zenrario.Algorithms.CutPoint CurrentCutOut
			{
				get
				{
					return _currentCutOut;
				}
				set
				{
					_currentCutOut = value;
				}
			}
			public int CurrentVideoPosition = -1;
			public int SelectedAudioIndex = -1;

			#endregion Public Values

			#region Constructors

			/// <summary>
			/// On construction VideoStream and CurrentDecoder are still null, so Reset only sets
			/// the defaults.
			/// </summary>
			public cStreamSet()
			{
				this.Reset();
			}

			#endregion Constructors

			#region Public Methods

			public void Reset()
			{
				if (VideoStream != null)
				{
					((Mpeg12Video)VideoStream).Dispose();
				}
				if (CurrentDecoder != null)
				{
					CurrentDecoder.CloseVideo();
				}

				VideoStream = null;
				CurrentDecoder = null;
				// A new list is created instead of clearing the old one, so anyone still holding
				// the previous list keeps its contents.
				AudioStreams = new System.Collections.ArrayList();
				CurrentCut = new Zenrario.Algorithms.CutPoint();
				CurrentCutOut = new Zenrario.Algorithms.CutPoint();

				// -1 means no current frame and no selected audio stream.
				CurrentVideoPosition = -1;
				SelectedAudioIndex = -1;
			}

			#endregion Public Methods
		}

		#region ctrl log & reset

		// Saving and restoring the column widths of the audio list view
		public override object PersistData
		{
			get
			{
				ArrayList cols = new ArrayList();
				foreach (ColumnHeader ch in this.listViewAudioStream.Columns)
					cols.Add(ch.Width);
				return cols;
			}
			set
			{
				// Widths are applied only for an ArrayList whose count equals the column count;
				// anything else is ignored and the widths stay. Each element must be a boxed int
				// or the cast throws.
				if ((value is ArrayList) && (((ArrayList)value).Count == this.listViewAudioStream.Columns.Count))
				{
					for (int i = 0; i < this.listViewAudioStream.Columns.Count; ++i)
						this.listViewAudioStream.Columns[i].Width = (int)((ArrayList)value)[i];
				}
			}
		}

		#endregion
	}
}
