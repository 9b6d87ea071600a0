namespace GUI
{
	#region imports
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Threading;
	using AviFile;

	using Cuttermaran;
	using Cuttermaran.Processing;
	using Cuttermaran.Processing.MultiprocessorManagement;
	using NVSettings;
	#endregion imports 

	public partial class App : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set once from the constructor argument and exposed internally to the rest of the
		/// assembly.
		/// </summary>
		internal string m_SettingsPath;

		// reference to Cut cutting dlg
		CuttingDialog m_CutDlg;

		// reference to Mux processing dlg
		MugerDialog m_MuxDlg;

		#region variables
		// components

		#region designer variables
		private System.Windows.Forms.Button butOpenVideo;
		private System.Windows.Forms.Label lblVideoFileName;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblVideoLength;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label lblFrameRate;
		private System.Windows.Forms.Label lblResolution;
		private System.Windows.Forms.Label lblRatio;
		private System.Windows.Forms.Label lblBitrate;
		private System.Windows.Forms.Label lblVBVBuffer;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label21;
	
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog openVideoDialog;
		private System.Windows.Forms.PictureBox picCurrent;
		private System.Windows.Forms.Label lblFramePos;
		private System.Windows.Forms.HScrollBar VideoScroller;
		private System.Windows.Forms.Button butPlayPause;
		private System.Windows.Forms.Label label4;
		
		private System.Windows.Forms.Button butCut;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button butNextIFrame;
		private System.Windows.Forms.Button butPrevIFrame;
		private System.Windows.Forms.Button butNextIPFrame;
		private System.Windows.Forms.Button butPrevIPFrame;
		private System.Windows.Forms.Button butPrevFrame;
		private System.Windows.Forms.Button butNextFrame;
		private System.Windows.Forms.Button butJump;
		private System.Windows.Forms.Button butStreamPoints;
		private System.Windows.Forms.Button butSetMarker;
		private System.Windows.Forms.Label lblMarker;
		private System.Windows.Forms.Button butGoToMarker;
		private System.Windows.Forms.Button butSetCutIn;
		private System.Windows.Forms.Button butSetCutOut;
		private System.Windows.Forms.Label lblCutOut;
		private System.Windows.Forms.Label lblCutIn;
		private System.Windows.Forms.Button butGoToCutIn;
		private System.Windows.Forms.Button butGoToCutOut;
		private System.Windows.Forms.Button butAddToCutList;
		private System.Windows.Forms.PictureBox picLastCutOut;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butNextCutOut;
		private System.Windows.Forms.Button butPrevCutOut;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label lblCutOutFramePos;
		private System.Windows.Forms.Button butStartSearch;
		private System.Windows.Forms.GroupBox groupBox4;
		/// <summary>
		/// Single-selection list whose row order is the cut order; the move up/down buttons reorder
		/// it.
		/// </summary>
		private System.Windows.Forms.ListView lwCutList;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.Button butMoveCutDown;
		private System.Windows.Forms.Button butMoveCutUp;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemOpen;
		private System.Windows.Forms.MenuItem menuItemSave;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuExit;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuSaveFrame;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuSettings;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem lang_de;
		private System.Windows.Forms.MenuItem lang_nl;
		private System.Windows.Forms.MenuItem lang_en;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuAbout;
		private System.Windows.Forms.Button butPlayBack;
		private System.Windows.Forms.OpenFileDialog openAudioDialog;
		/// <summary>
		/// Defaults to the mpv extension when the user types none. The audio-only dialog defaults
		/// to mp2 and shares the open-audio filter setting.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveResultDialog;
		private System.Windows.Forms.OpenFileDialog openProjectDialog;
		private System.Windows.Forms.SaveFileDialog saveProjectDialog;
		private System.Windows.Forms.Label StatusCutLength;	
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem lang_ru;
		private System.Windows.Forms.MenuItem lang_fr;
		private System.Windows.Forms.MenuItem lang_es;
		private System.Windows.Forms.ContextMenu cmCutList;
		private System.Windows.Forms.MenuItem menuDeleteCut;
		private System.Windows.Forms.MenuItem menuGotoCutIn;
		private System.Windows.Forms.MenuItem menuGotoCutOut;
		private System.Windows.Forms.Button butCutAudioOnly;
		private System.Windows.Forms.SaveFileDialog saveResultAudioDialog;
		private System.Windows.Forms.SaveFileDialog saveFrameDialog;
		/// <summary>
		/// Not enabled at startup. Its SynchronizingObject is the form, so playTimer_Elapsed runs
		/// on the UI thread and may touch controls. Without that it would be raised on a pool
		/// thread. Interval is left at the default of 100 ms.
		/// </summary>
		private System.Timers.Timer playTimer;
		private System.Windows.Forms.MenuItem menuEditCut;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Single selection only. HideSelection is off so the chosen stream stays highlighted while
		/// focus moves to the up/down buttons or the context menu.
		/// </summary>
		private System.Windows.Forms.ListView listViewAudioStream;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ContextMenu cmAudio;
		private System.Windows.Forms.MenuItem menuAdjustDelay;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuRemoveAudio;
		private System.Windows.Forms.Button butOpenAudio;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button butMoveAudioDown;
		private System.Windows.Forms.Button butMoveAudioUp;
		/// <summary>
		/// Enabled from construction, unlike playTimer, and also marshalled to the UI thread
		/// through SynchronizingObject.
		/// </summary>
		private System.Timers.Timer displayTimer;
		/// <summary>
		/// Its CheckedChanged handler reacts whenever the muxing choice changes.
		/// </summary>
		private System.Windows.Forms.CheckBox checkUseMuxing;
		private System.Windows.Forms.MenuItem menuSaveFrameImages;
		#endregion designer variables
		#endregion variables

		#region AppState
		/// <summary>
		/// Tracks whether playback is running or stopped.
		/// </summary>
		private enum enumAppState
		{
			stopped,
			playing,
		}
		private enumAppState m_AppState;
		#endregion AppState

		#region TimeEditorState
		private enum enumTimeEditorState
		{
			menu,
			positionSlider,
			cutSelector,
			playback
		}
		private enumTimeEditorState m_TimeEditorState;
		#endregion TimeEditorState

		#region cutSelectionState
		private enum enumCutSelectionState
		{
			cut_inout,
			cut_hold,
			cut_lock,
			nocut,
		}
		private enumCutSelectionState m_CutSelectionState;
		#endregion cutSelectionState

		#region constructor
		public App(string arg)
		{
			m_SettingsPath = arg;
			// Every control field stays null until InitializeComponent has run, so any call that
			// touches controls must come after it.
			InitializeComponent();
			TranslateStrings();
		}
		#endregion constructor

		#region initialisation
		/// <summary>
		/// Builds the form. Layout, captions, fonts and visibility come from the App resource set.
		/// Dialog filters and the window title come from the application config settings instead,
		/// so changing either means editing those sources, not this method. KeyPreview is set so
		/// App_KeyDown sees keys before the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(App));
			System.Configuration.AppSettingsReader appSettings = new System.Configuration.AppSettingsReader();
			lblFramePos = new Label();
			label4 = new Label();
			VideoScroller = new HScrollBar();
			butCut = new Button();
			groupBox2 = new GroupBox();
			butNextIFrame = new Button();
			butPrevIFrame = new Button();
			butNextIPFrame = new Button();
			butPrevIPFrame = new Button();
			butPrevFrame = new Button();
			butNextFrame = new Button();
			butJump = new Button();
			butStreamPoints = new Button();
			butSetMarker = new Button();
			lblMarker = new Label();
			butGoToMarker = new Button();
			butSetCutIn = new Button();
			butSetCutOut = new Button();
			lblCutOut = new Label();
			lblCutIn = new Label();
			butGoToCutIn = new Button();
			butGoToCutOut = new Button();
			butAddToCutList = new Button();
			lblVideoLength = new Label();
			label21 = new Label();
			butOpenVideo = new Button();
			lblVBVBuffer = new Label();
			label14 = new Label();
			lblBitrate = new Label();
			label13 = new Label();
			lblFrameRate = new Label();
			label12 = new Label();
			lblRatio = new Label();
			lblResolution = new Label();
			lblVideoFileName = new Label();
			label11 = new Label();
			label10 = new Label();
			label8 = new Label();
			picCurrent = new PictureBox();
			picLastCutOut = new PictureBox();
			groupBox3 = new GroupBox();
			butNextCutOut = new Button();
			butPrevCutOut = new Button();
			label29 = new Label();
			lblCutOutFramePos = new Label();
			butStartSearch = new Button();
			groupBox4 = new GroupBox();
			butPlayPause = new Button();
			lwCutList = new ListView();
			columnHeader7 = new ColumnHeader();
			columnHeader8 = new ColumnHeader();
			columnHeader9 = new ColumnHeader();
			cmCutList = new ContextMenu();
			menuGotoCutIn = new MenuItem();
			menuGotoCutOut = new MenuItem();
			menuEditCut = new MenuItem();
			menuItem6 = new MenuItem();
			menuDeleteCut = new MenuItem();
			butMoveCutDown = new Button();
			butMoveCutUp = new Button();
			mainMenu = new MainMenu();
			menuItem1 = new MenuItem();
			menuItemNew = new MenuItem();
			menuItemOpen = new MenuItem();
			menuItemSave = new MenuItem();
			menuItemSaveAs = new MenuItem();
			menuItem7 = new MenuItem();
			menuExit = new MenuItem();
			menuItem4 = new MenuItem();
			menuSaveFrame = new MenuItem();
			menuItem3 = new MenuItem();
			menuSettings = new MenuItem();
			menuItem5 = new MenuItem();
			lang_en = new MenuItem();
			lang_de = new MenuItem();
			lang_nl = new MenuItem();
			lang_ru = new MenuItem();
			lang_fr = new MenuItem();
			lang_es = new MenuItem();
			menuItem2 = new MenuItem();
			menuAbout = new MenuItem();
			butPlayBack = new Button();
			openVideoDialog = new OpenFileDialog();
			openAudioDialog = new OpenFileDialog();
			saveResultDialog = new SaveFileDialog();
			openProjectDialog = new OpenFileDialog();
			saveProjectDialog = new SaveFileDialog();
			StatusCutLength = new Label();
			label1 = new Label();
			butCutAudioOnly = new Button();
			saveResultAudioDialog = new SaveFileDialog();
			saveFrameDialog = new SaveFileDialog();
			playTimer = new System.Timers.Timer();
			groupBox1 = new GroupBox();
			listViewAudioStream = new ListView();
			columnHeader1 = new ColumnHeader();
			columnHeader2 = new ColumnHeader();
			columnHeader3 = new ColumnHeader();
			columnHeader4 = new ColumnHeader();
			columnHeader5 = new ColumnHeader();
			columnHeader6 = new ColumnHeader();
			columnHeader10 = new ColumnHeader();
			cmAudio = new ContextMenu();
			menuAdjustDelay = new MenuItem();
			menuItem9 = new MenuItem();
			menuRemoveAudio = new MenuItem();
			butOpenAudio = new Button();
			groupBox5 = new GroupBox();
			butMoveAudioDown = new Button();
			butMoveAudioUp = new Button();
			displayTimer = new System.Timers.Timer();
			checkUseMuxing = new CheckBox();
			groupBox2.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox4.SuspendLayout();
			((ISupportInitialize)playTimer).BeginInit();
			groupBox1.SuspendLayout();
			groupBox5.SuspendLayout();
			((ISupportInitialize)displayTimer).BeginInit();
			SuspendLayout();
			// 
			// lblFramePos
			// 
			lblFramePos.AccessibleDescription = resources.GetString("lblFramePos.AccessibleDescription");
			lblFramePos.AccessibleName = resources.GetString("lblFramePos.AccessibleName");
			lblFramePos.Anchor = (AnchorStyles)resources.GetObject("lblFramePos.Anchor");
			lblFramePos.AutoSize = (bool)resources.GetObject("lblFramePos.AutoSize");
			lblFramePos.Dock = (DockStyle)resources.GetObject("lblFramePos.Dock");
			lblFramePos.Enabled = (bool)resources.GetObject("lblFramePos.Enabled");
			lblFramePos.Font = (Font)resources.GetObject("lblFramePos.Font");
			lblFramePos.Image = (Image)resources.GetObject("lblFramePos.Image");
			lblFramePos.ImageAlign = (ContentAlignment)resources.GetObject("lblFramePos.ImageAlign");
			lblFramePos.ImageIndex = (int)resources.GetObject("lblFramePos.ImageIndex");
			lblFramePos.ImeMode = (ImeMode)resources.GetObject("lblFramePos.ImeMode");
			lblFramePos.Location = (Point)resources.GetObject("lblFramePos.Location");
			lblFramePos.Name = "lblFramePos";
			lblFramePos.RightToLeft = (RightToLeft)resources.GetObject("lblFramePos.RightToLeft");
			lblFramePos.Size = (Size)resources.GetObject("lblFramePos.Size");
			lblFramePos.TabIndex = (int)resources.GetObject("lblFramePos.TabIndex");
			lblFramePos.Text = resources.GetString("lblFramePos.Text");
			lblFramePos.TextAlign = (ContentAlignment)resources.GetObject("lblFramePos.TextAlign");
			lblFramePos.Visible = (bool)resources.GetObject("lblFramePos.Visible");
			// 
			// label4
			// 
			label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			label4.AccessibleName = resources.GetString("label4.AccessibleName");
			label4.Anchor = (AnchorStyles)resources.GetObject("label4.Anchor");
			label4.AutoSize = (bool)resources.GetObject("label4.AutoSize");
			label4.Dock = (DockStyle)resources.GetObject("label4.Dock");
			label4.Enabled = (bool)resources.GetObject("label4.Enabled");
			label4.Font = (Font)resources.GetObject("label4.Font");
			label4.Image = (Image)resources.GetObject("label4.Image");
			label4.ImageAlign = (ContentAlignment)resources.GetObject("label4.ImageAlign");
			label4.ImageIndex = (int)resources.GetObject("label4.ImageIndex");
			label4.ImeMode = (ImeMode)resources.GetObject("label4.ImeMode");
			label4.Location = (Point)resources.GetObject("label4.Location");
			label4.Name = "label4";
			label4.RightToLeft = (RightToLeft)resources.GetObject("label4.RightToLeft");
			label4.Size = (Size)resources.GetObject("label4.Size");
			label4.TabIndex = (int)resources.GetObject("label4.TabIndex");
			label4.Text = resources.GetString("label4.Text");
			label4.TextAlign = (ContentAlignment)resources.GetObject("label4.TextAlign");
			label4.Visible = (bool)resources.GetObject("label4.Visible");
			// 
			// VideoScroller
			// 
			VideoScroller.AccessibleDescription = resources.GetString("VideoScroller.AccessibleDescription");
			VideoScroller.AccessibleName = resources.GetString("VideoScroller.AccessibleName");
			VideoScroller.Anchor = (AnchorStyles)resources.GetObject("VideoScroller.Anchor");
			VideoScroller.BackgroundImage = (Image)resources.GetObject("VideoScroller.BackgroundImage");
			VideoScroller.Dock = (DockStyle)resources.GetObject("VideoScroller.Dock");
			VideoScroller.Enabled = (bool)resources.GetObject("VideoScroller.Enabled");
			VideoScroller.Font = (Font)resources.GetObject("VideoScroller.Font");
			VideoScroller.ImeMode = (ImeMode)resources.GetObject("VideoScroller.ImeMode");
			VideoScroller.Location = (Point)resources.GetObject("VideoScroller.Location");
			VideoScroller.Name = "VideoScroller";
			VideoScroller.RightToLeft = (RightToLeft)resources.GetObject("VideoScroller.RightToLeft");
			VideoScroller.Size = (Size)resources.GetObject("VideoScroller.Size");
			VideoScroller.TabIndex = (int)resources.GetObject("VideoScroller.TabIndex");
			VideoScroller.Visible = (bool)resources.GetObject("VideoScroller.Visible");
			VideoScroller.ValueChanged += new EventHandler(VideoScroller_ValueChanged);
			VideoScroller.Scroll += new ScrollEventHandler(VideoScroller_Scroll);
			// 
			// butCut
			// 
			butCut.AccessibleDescription = resources.GetString("butCut.AccessibleDescription");
			butCut.AccessibleName = resources.GetString("butCut.AccessibleName");
			butCut.Anchor = (AnchorStyles)resources.GetObject("butCut.Anchor");
			butCut.BackgroundImage = (Image)resources.GetObject("butCut.BackgroundImage");
			butCut.Dock = (DockStyle)resources.GetObject("butCut.Dock");
			butCut.Enabled = (bool)resources.GetObject("butCut.Enabled");
			butCut.FlatStyle = (FlatStyle)resources.GetObject("butCut.FlatStyle");
			butCut.Font = (Font)resources.GetObject("butCut.Font");
			butCut.Image = (Image)resources.GetObject("butCut.Image");
			butCut.ImageAlign = (ContentAlignment)resources.GetObject("butCut.ImageAlign");
			butCut.ImageIndex = (int)resources.GetObject("butCut.ImageIndex");
			butCut.ImeMode = (ImeMode)resources.GetObject("butCut.ImeMode");
			butCut.Location = (Point)resources.GetObject("butCut.Location");
			butCut.Name = "butCut";
			butCut.RightToLeft = (RightToLeft)resources.GetObject("butCut.RightToLeft");
			butCut.Size = (Size)resources.GetObject("butCut.Size");
			butCut.TabIndex = (int)resources.GetObject("butCut.TabIndex");
			butCut.Text = resources.GetString("butCut.Text");
			butCut.TextAlign = (ContentAlignment)resources.GetObject("butCut.TextAlign");
			butCut.Visible = (bool)resources.GetObject("butCut.Visible");
			butCut.Click += new EventHandler(butCut_Click);
			// 
			// groupBox2
			// 
			groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			groupBox2.Anchor = (AnchorStyles)resources.GetObject("groupBox2.Anchor");
			groupBox2.BackgroundImage = (Image)resources.GetObject("groupBox2.BackgroundImage");
			groupBox2.Controls.Add(butNextIFrame);
			groupBox2.Controls.Add(butPrevIFrame);
			groupBox2.Controls.Add(butNextIPFrame);
			groupBox2.Controls.Add(butPrevIPFrame);
			groupBox2.Controls.Add(butPrevFrame);
			groupBox2.Controls.Add(butNextFrame);
			groupBox2.Controls.Add(butJump);
			groupBox2.Controls.Add(butStreamPoints);
			groupBox2.Controls.Add(butSetMarker);
			groupBox2.Controls.Add(lblMarker);
			groupBox2.Controls.Add(butGoToMarker);
			groupBox2.Controls.Add(butSetCutIn);
			groupBox2.Controls.Add(butSetCutOut);
			groupBox2.Controls.Add(lblCutOut);
			groupBox2.Controls.Add(lblCutIn);
			groupBox2.Controls.Add(butGoToCutIn);
			groupBox2.Controls.Add(butGoToCutOut);
			groupBox2.Controls.Add(butAddToCutList);
			groupBox2.Dock = (DockStyle)resources.GetObject("groupBox2.Dock");
			groupBox2.Enabled = (bool)resources.GetObject("groupBox2.Enabled");
			groupBox2.Font = (Font)resources.GetObject("groupBox2.Font");
			groupBox2.ImeMode = (ImeMode)resources.GetObject("groupBox2.ImeMode");
			groupBox2.Location = (Point)resources.GetObject("groupBox2.Location");
			groupBox2.Name = "groupBox2";
			groupBox2.RightToLeft = (RightToLeft)resources.GetObject("groupBox2.RightToLeft");
			groupBox2.Size = (Size)resources.GetObject("groupBox2.Size");
			groupBox2.TabIndex = (int)resources.GetObject("groupBox2.TabIndex");
			groupBox2.TabStop = false;
			groupBox2.Text = resources.GetString("groupBox2.Text");
			groupBox2.Visible = (bool)resources.GetObject("groupBox2.Visible");
			// 
			// butNextIFrame
			// 
			butNextIFrame.AccessibleDescription = resources.GetString("butNextIFrame.AccessibleDescription");
			butNextIFrame.AccessibleName = resources.GetString("butNextIFrame.AccessibleName");
			butNextIFrame.Anchor = (AnchorStyles)resources.GetObject("butNextIFrame.Anchor");
			butNextIFrame.BackgroundImage = (Image)resources.GetObject("butNextIFrame.BackgroundImage");
			butNextIFrame.Dock = (DockStyle)resources.GetObject("butNextIFrame.Dock");
			butNextIFrame.Enabled = (bool)resources.GetObject("butNextIFrame.Enabled");
			butNextIFrame.FlatStyle = (FlatStyle)resources.GetObject("butNextIFrame.FlatStyle");
			butNextIFrame.Font = (Font)resources.GetObject("butNextIFrame.Font");
			butNextIFrame.Image = (Image)resources.GetObject("butNextIFrame.Image");
			butNextIFrame.ImageAlign = (ContentAlignment)resources.GetObject("butNextIFrame.ImageAlign");
			butNextIFrame.ImageIndex = (int)resources.GetObject("butNextIFrame.ImageIndex");
			butNextIFrame.ImeMode = (ImeMode)resources.GetObject("butNextIFrame.ImeMode");
			butNextIFrame.Location = (Point)resources.GetObject("butNextIFrame.Location");
			butNextIFrame.Name = "butNextIFrame";
			butNextIFrame.RightToLeft = (RightToLeft)resources.GetObject("butNextIFrame.RightToLeft");
			butNextIFrame.Size = (Size)resources.GetObject("butNextIFrame.Size");
			butNextIFrame.TabIndex = (int)resources.GetObject("butNextIFrame.TabIndex");
			butNextIFrame.Text = resources.GetString("butNextIFrame.Text");
			butNextIFrame.TextAlign = (ContentAlignment)resources.GetObject("butNextIFrame.TextAlign");
			butNextIFrame.Visible = (bool)resources.GetObject("butNextIFrame.Visible");
			butNextIFrame.Click += new EventHandler(butNextIFrame_Click);
			// 
			// butPrevIFrame
			// 
			butPrevIFrame.AccessibleDescription = resources.GetString("butPrevIFrame.AccessibleDescription");
			butPrevIFrame.AccessibleName = resources.GetString("butPrevIFrame.AccessibleName");
			butPrevIFrame.Anchor = (AnchorStyles)resources.GetObject("butPrevIFrame.Anchor");
			butPrevIFrame.BackgroundImage = (Image)resources.GetObject("butPrevIFrame.BackgroundImage");
			butPrevIFrame.Dock = (DockStyle)resources.GetObject("butPrevIFrame.Dock");
			butPrevIFrame.Enabled = (bool)resources.GetObject("butPrevIFrame.Enabled");
			butPrevIFrame.FlatStyle = (FlatStyle)resources.GetObject("butPrevIFrame.FlatStyle");
			butPrevIFrame.Font = (Font)resources.GetObject("butPrevIFrame.Font");
			butPrevIFrame.Image = (Image)resources.GetObject("butPrevIFrame.Image");
			butPrevIFrame.ImageAlign = (ContentAlignment)resources.GetObject("butPrevIFrame.ImageAlign");
			butPrevIFrame.ImageIndex = (int)resources.GetObject("butPrevIFrame.ImageIndex");
			butPrevIFrame.ImeMode = (ImeMode)resources.GetObject("butPrevIFrame.ImeMode");
			butPrevIFrame.Location = (Point)resources.GetObject("butPrevIFrame.Location");
			butPrevIFrame.Name = "butPrevIFrame";
			butPrevIFrame.RightToLeft = (RightToLeft)resources.GetObject("butPrevIFrame.RightToLeft");
			butPrevIFrame.Size = (Size)resources.GetObject("butPrevIFrame.Size");
			butPrevIFrame.TabIndex = (int)resources.GetObject("butPrevIFrame.TabIndex");
			butPrevIFrame.Text = resources.GetString("butPrevIFrame.Text");
			butPrevIFrame.TextAlign = (ContentAlignment)resources.GetObject("butPrevIFrame.TextAlign");
			butPrevIFrame.Visible = (bool)resources.GetObject("butPrevIFrame.Visible");
			butPrevIFrame.Click += new EventHandler(butPrevIFrame_Click);
			// 
			// butNextIPFrame
			// 
			butNextIPFrame.AccessibleDescription = resources.GetString("butNextIPFrame.AccessibleDescription");
			butNextIPFrame.AccessibleName = resources.GetString("butNextIPFrame.AccessibleName");
			butNextIPFrame.Anchor = (AnchorStyles)resources.GetObject("butNextIPFrame.Anchor");
			butNextIPFrame.BackgroundImage = (Image)resources.GetObject("butNextIPFrame.BackgroundImage");
			butNextIPFrame.Dock = (DockStyle)resources.GetObject("butNextIPFrame.Dock");
			butNextIPFrame.Enabled = (bool)resources.GetObject("butNextIPFrame.Enabled");
			butNextIPFrame.FlatStyle = (FlatStyle)resources.GetObject("butNextIPFrame.FlatStyle");
			butNextIPFrame.Font = (Font)resources.GetObject("butNextIPFrame.Font");
			butNextIPFrame.Image = (Image)resources.GetObject("butNextIPFrame.Image");
			butNextIPFrame.ImageAlign = (ContentAlignment)resources.GetObject("butNextIPFrame.ImageAlign");
			butNextIPFrame.ImageIndex = (int)resources.GetObject("butNextIPFrame.ImageIndex");
			butNextIPFrame.ImeMode = (ImeMode)resources.GetObject("butNextIPFrame.ImeMode");
			butNextIPFrame.Location = (Point)resources.GetObject("butNextIPFrame.Location");
			butNextIPFrame.Name = "butNextIPFrame";
			butNextIPFrame.RightToLeft = (RightToLeft)resources.GetObject("butNextIPFrame.RightToLeft");
			butNextIPFrame.Size = (Size)resources.GetObject("butNextIPFrame.Size");
			butNextIPFrame.TabIndex = (int)resources.GetObject("butNextIPFrame.TabIndex");
			butNextIPFrame.Text = resources.GetString("butNextIPFrame.Text");
			butNextIPFrame.TextAlign = (ContentAlignment)resources.GetObject("butNextIPFrame.TextAlign");
			butNextIPFrame.Visible = (bool)resources.GetObject("butNextIPFrame.Visible");
			butNextIPFrame.Click += new EventHandler(butNextIPFrame_Click);
			// 
			// butPrevIPFrame
			// 
			butPrevIPFrame.AccessibleDescription = resources.GetString("butPrevIPFrame.AccessibleDescription");
			butPrevIPFrame.AccessibleName = resources.GetString("butPrevIPFrame.AccessibleName");
			butPrevIPFrame.Anchor = (AnchorStyles)resources.GetObject("butPrevIPFrame.Anchor");
			butPrevIPFrame.BackgroundImage = (Image)resources.GetObject("butPrevIPFrame.BackgroundImage");
			butPrevIPFrame.Dock = (DockStyle)resources.GetObject("butPrevIPFrame.Dock");
			butPrevIPFrame.Enabled = (bool)resources.GetObject("butPrevIPFrame.Enabled");
			butPrevIPFrame.FlatStyle = (FlatStyle)resources.GetObject("butPrevIPFrame.FlatStyle");
			butPrevIPFrame.Font = (Font)resources.GetObject("butPrevIPFrame.Font");
			butPrevIPFrame.Image = (Image)resources.GetObject("butPrevIPFrame.Image");
			butPrevIPFrame.ImageAlign = (ContentAlignment)resources.GetObject("butPrevIPFrame.ImageAlign");
			butPrevIPFrame.ImageIndex = (int)resources.GetObject("butPrevIPFrame.ImageIndex");
			butPrevIPFrame.ImeMode = (ImeMode)resources.GetObject("butPrevIPFrame.ImeMode");
			butPrevIPFrame.Location = (Point)resources.GetObject("butPrevIPFrame.Location");
			butPrevIPFrame.Name = "butPrevIPFrame";
			butPrevIPFrame.RightToLeft = (RightToLeft)resources.GetObject("butPrevIPFrame.RightToLeft");
			butPrevIPFrame.Size = (Size)resources.GetObject("butPrevIPFrame.Size");
			butPrevIPFrame.TabIndex = (int)resources.GetObject("butPrevIPFrame.TabIndex");
			butPrevIPFrame.Text = resources.GetString("butPrevIPFrame.Text");
			butPrevIPFrame.TextAlign = (ContentAlignment)resources.GetObject("butPrevIPFrame.TextAlign");
			butPrevIPFrame.Visible = (bool)resources.GetObject("butPrevIPFrame.Visible");
			butPrevIPFrame.Click += new EventHandler(butPrevIPFrame_Click);
			// 
			// butPrevFrame
			// 
			butPrevFrame.AccessibleDescription = resources.GetString("butPrevFrame.AccessibleDescription");
			butPrevFrame.AccessibleName = resources.GetString("butPrevFrame.AccessibleName");
			butPrevFrame.Anchor = (AnchorStyles)resources.GetObject("butPrevFrame.Anchor");
			butPrevFrame.BackgroundImage = (Image)resources.GetObject("butPrevFrame.BackgroundImage");
			butPrevFrame.Dock = (DockStyle)resources.GetObject("butPrevFrame.Dock");
			butPrevFrame.Enabled = (bool)resources.GetObject("butPrevFrame.Enabled");
			butPrevFrame.FlatStyle = (FlatStyle)resources.GetObject("butPrevFrame.FlatStyle");
			butPrevFrame.Font = (Font)resources.GetObject("butPrevFrame.Font");
			butPrevFrame.Image = (Image)resources.GetObject("butPrevFrame.Image");
			butPrevFrame.ImageAlign = (ContentAlignment)resources.GetObject("butPrevFrame.ImageAlign");
			butPrevFrame.ImageIndex = (int)resources.GetObject("butPrevFrame.ImageIndex");
			butPrevFrame.ImeMode = (ImeMode)resources.GetObject("butPrevFrame.ImeMode");
			butPrevFrame.Location = (Point)resources.GetObject("butPrevFrame.Location");
			butPrevFrame.Name = "butPrevFrame";
			butPrevFrame.RightToLeft = (RightToLeft)resources.GetObject("butPrevFrame.RightToLeft");
			butPrevFrame.Size = (Size)resources.GetObject("butPrevFrame.Size");
			butPrevFrame.TabIndex = (int)resources.GetObject("butPrevFrame.TabIndex");
			butPrevFrame.Text = resources.GetString("butPrevFrame.Text");
			butPrevFrame.TextAlign = (ContentAlignment)resources.GetObject("butPrevFrame.TextAlign");
			butPrevFrame.Visible = (bool)resources.GetObject("butPrevFrame.Visible");
			butPrevFrame.Click += new EventHandler(butPrevFrame_Click);
			// 
			// butNextFrame
			// 
			butNextFrame.AccessibleDescription = resources.GetString("butNextFrame.AccessibleDescription");
			butNextFrame.AccessibleName = resources.GetString("butNextFrame.AccessibleName");
			butNextFrame.Anchor = (AnchorStyles)resources.GetObject("butNextFrame.Anchor");
			butNextFrame.BackgroundImage = (Image)resources.GetObject("butNextFrame.BackgroundImage");
			butNextFrame.Dock = (DockStyle)resources.GetObject("butNextFrame.Dock");
			butNextFrame.Enabled = (bool)resources.GetObject("butNextFrame.Enabled");
			butNextFrame.FlatStyle = (FlatStyle)resources.GetObject("butNextFrame.FlatStyle");
			butNextFrame.Font = (Font)resources.GetObject("butNextFrame.Font");
			butNextFrame.Image = (Image)resources.GetObject("butNextFrame.Image");
			butNextFrame.ImageAlign = (ContentAlignment)resources.GetObject("butNextFrame.ImageAlign");
			butNextFrame.ImageIndex = (int)resources.GetObject("butNextFrame.ImageIndex");
			butNextFrame.ImeMode = (ImeMode)resources.GetObject("butNextFrame.ImeMode");
			butNextFrame.Location = (Point)resources.GetObject("butNextFrame.Location");
			butNextFrame.Name = "butNextFrame";
			butNextFrame.RightToLeft = (RightToLeft)resources.GetObject("butNextFrame.RightToLeft");
			butNextFrame.Size = (Size)resources.GetObject("butNextFrame.Size");
			butNextFrame.TabIndex = (int)resources.GetObject("butNextFrame.TabIndex");
			butNextFrame.Text = resources.GetString("butNextFrame.Text");
			butNextFrame.TextAlign = (ContentAlignment)resources.GetObject("butNextFrame.TextAlign");
			butNextFrame.Visible = (bool)resources.GetObject("butNextFrame.Visible");
			butNextFrame.Click += new EventHandler(butNextFrame_Click);
			// 
			// butJump
			// 
			butJump.AccessibleDescription = resources.GetString("butJump.AccessibleDescription");
			butJump.AccessibleName = resources.GetString("butJump.AccessibleName");
			butJump.Anchor = (AnchorStyles)resources.GetObject("butJump.Anchor");
			butJump.BackgroundImage = (Image)resources.GetObject("butJump.BackgroundImage");
			butJump.Dock = (DockStyle)resources.GetObject("butJump.Dock");
			butJump.Enabled = (bool)resources.GetObject("butJump.Enabled");
			butJump.FlatStyle = (FlatStyle)resources.GetObject("butJump.FlatStyle");
			butJump.Font = (Font)resources.GetObject("butJump.Font");
			butJump.Image = (Image)resources.GetObject("butJump.Image");
			butJump.ImageAlign = (ContentAlignment)resources.GetObject("butJump.ImageAlign");
			butJump.ImageIndex = (int)resources.GetObject("butJump.ImageIndex");
			butJump.ImeMode = (ImeMode)resources.GetObject("butJump.ImeMode");
			butJump.Location = (Point)resources.GetObject("butJump.Location");
			butJump.Name = "butJump";
			butJump.RightToLeft = (RightToLeft)resources.GetObject("butJump.RightToLeft");
			butJump.Size = (Size)resources.GetObject("butJump.Size");
			butJump.TabIndex = (int)resources.GetObject("butJump.TabIndex");
			butJump.Text = resources.GetString("butJump.Text");
			butJump.TextAlign = (ContentAlignment)resources.GetObject("butJump.TextAlign");
			butJump.Visible = (bool)resources.GetObject("butJump.Visible");
			butJump.Click += new EventHandler(butJump_Click);
			// 
			// butStreamPoints
			// 
			butStreamPoints.AccessibleDescription = resources.GetString("butStreamPoints.AccessibleDescription");
			butStreamPoints.AccessibleName = resources.GetString("butStreamPoints.AccessibleName");
			butStreamPoints.Anchor = (AnchorStyles)resources.GetObject("butStreamPoints.Anchor");
			butStreamPoints.BackgroundImage = (Image)resources.GetObject("butStreamPoints.BackgroundImage");
			butStreamPoints.Dock = (DockStyle)resources.GetObject("butStreamPoints.Dock");
			butStreamPoints.Enabled = (bool)resources.GetObject("butStreamPoints.Enabled");
			butStreamPoints.FlatStyle = (FlatStyle)resources.GetObject("butStreamPoints.FlatStyle");
			butStreamPoints.Font = (Font)resources.GetObject("butStreamPoints.Font");
			butStreamPoints.Image = (Image)resources.GetObject("butStreamPoints.Image");
			butStreamPoints.ImageAlign = (ContentAlignment)resources.GetObject("butStreamPoints.ImageAlign");
			butStreamPoints.ImageIndex = (int)resources.GetObject("butStreamPoints.ImageIndex");
			butStreamPoints.ImeMode = (ImeMode)resources.GetObject("butStreamPoints.ImeMode");
			butStreamPoints.Location = (Point)resources.GetObject("butStreamPoints.Location");
			butStreamPoints.Name = "butStreamPoints";
			butStreamPoints.RightToLeft = (RightToLeft)resources.GetObject("butStreamPoints.RightToLeft");
			butStreamPoints.Size = (Size)resources.GetObject("butStreamPoints.Size");
			butStreamPoints.TabIndex = (int)resources.GetObject("butStreamPoints.TabIndex");
			butStreamPoints.Text = resources.GetString("butStreamPoints.Text");
			butStreamPoints.TextAlign = (ContentAlignment)resources.GetObject("butStreamPoints.TextAlign");
			butStreamPoints.Visible = (bool)resources.GetObject("butStreamPoints.Visible");
			butStreamPoints.Click += new EventHandler(butStreamPoints_Click);
			// 
			// butSetMarker
			// 
			butSetMarker.AccessibleDescription = resources.GetString("butSetMarker.AccessibleDescription");
			butSetMarker.AccessibleName = resources.GetString("butSetMarker.AccessibleName");
			butSetMarker.Anchor = (AnchorStyles)resources.GetObject("butSetMarker.Anchor");
			butSetMarker.BackgroundImage = (Image)resources.GetObject("butSetMarker.BackgroundImage");
			butSetMarker.Dock = (DockStyle)resources.GetObject("butSetMarker.Dock");
			butSetMarker.Enabled = (bool)resources.GetObject("butSetMarker.Enabled");
			butSetMarker.FlatStyle = (FlatStyle)resources.GetObject("butSetMarker.FlatStyle");
			butSetMarker.Font = (Font)resources.GetObject("butSetMarker.Font");
			butSetMarker.Image = (Image)resources.GetObject("butSetMarker.Image");
			butSetMarker.ImageAlign = (ContentAlignment)resources.GetObject("butSetMarker.ImageAlign");
			butSetMarker.ImageIndex = (int)resources.GetObject("butSetMarker.ImageIndex");
			butSetMarker.ImeMode = (ImeMode)resources.GetObject("butSetMarker.ImeMode");
			butSetMarker.Location = (Point)resources.GetObject("butSetMarker.Location");
			butSetMarker.Name = "butSetMarker";
			butSetMarker.RightToLeft = (RightToLeft)resources.GetObject("butSetMarker.RightToLeft");
			butSetMarker.Size = (Size)resources.GetObject("butSetMarker.Size");
			butSetMarker.TabIndex = (int)resources.GetObject("butSetMarker.TabIndex");
			butSetMarker.Text = resources.GetString("butSetMarker.Text");
			butSetMarker.TextAlign = (ContentAlignment)resources.GetObject("butSetMarker.TextAlign");
			butSetMarker.Visible = (bool)resources.GetObject("butSetMarker.Visible");
			butSetMarker.Click += new EventHandler(butSetMarker_Click);
			// 
			// lblMarker
			// 
			lblMarker.AccessibleDescription = resources.GetString("lblMarker.AccessibleDescription");
			lblMarker.AccessibleName = resources.GetString("lblMarker.AccessibleName");
			lblMarker.Anchor = (AnchorStyles)resources.GetObject("lblMarker.Anchor");
			lblMarker.AutoSize = (bool)resources.GetObject("lblMarker.AutoSize");
			lblMarker.Dock = (DockStyle)resources.GetObject("lblMarker.Dock");
			lblMarker.Enabled = (bool)resources.GetObject("lblMarker.Enabled");
			lblMarker.Font = (Font)resources.GetObject("lblMarker.Font");
			lblMarker.Image = (Image)resources.GetObject("lblMarker.Image");
			lblMarker.ImageAlign = (ContentAlignment)resources.GetObject("lblMarker.ImageAlign");
			lblMarker.ImageIndex = (int)resources.GetObject("lblMarker.ImageIndex");
			lblMarker.ImeMode = (ImeMode)resources.GetObject("lblMarker.ImeMode");
			lblMarker.Location = (Point)resources.GetObject("lblMarker.Location");
			lblMarker.Name = "lblMarker";
			lblMarker.RightToLeft = (RightToLeft)resources.GetObject("lblMarker.RightToLeft");
			lblMarker.Size = (Size)resources.GetObject("lblMarker.Size");
			lblMarker.TabIndex = (int)resources.GetObject("lblMarker.TabIndex");
			lblMarker.Text = resources.GetString("lblMarker.Text");
			lblMarker.TextAlign = (ContentAlignment)resources.GetObject("lblMarker.TextAlign");
			lblMarker.Visible = (bool)resources.GetObject("lblMarker.Visible");
			// 
			// butGoToMarker
			// 
			butGoToMarker.AccessibleDescription = resources.GetString("butGoToMarker.AccessibleDescription");
			butGoToMarker.AccessibleName = resources.GetString("butGoToMarker.AccessibleName");
			butGoToMarker.Anchor = (AnchorStyles)resources.GetObject("butGoToMarker.Anchor");
			butGoToMarker.BackgroundImage = (Image)resources.GetObject("butGoToMarker.BackgroundImage");
			butGoToMarker.Dock = (DockStyle)resources.GetObject("butGoToMarker.Dock");
			butGoToMarker.Enabled = (bool)resources.GetObject("butGoToMarker.Enabled");
			butGoToMarker.FlatStyle = (FlatStyle)resources.GetObject("butGoToMarker.FlatStyle");
			butGoToMarker.Font = (Font)resources.GetObject("butGoToMarker.Font");
			butGoToMarker.Image = (Image)resources.GetObject("butGoToMarker.Image");
			butGoToMarker.ImageAlign = (ContentAlignment)resources.GetObject("butGoToMarker.ImageAlign");
			butGoToMarker.ImageIndex = (int)resources.GetObject("butGoToMarker.ImageIndex");
			butGoToMarker.ImeMode = (ImeMode)resources.GetObject("butGoToMarker.ImeMode");
			butGoToMarker.Location = (Point)resources.GetObject("butGoToMarker.Location");
			butGoToMarker.Name = "butGoToMarker";
			butGoToMarker.RightToLeft = (RightToLeft)resources.GetObject("butGoToMarker.RightToLeft");
			butGoToMarker.Size = (Size)resources.GetObject("butGoToMarker.Size");
			butGoToMarker.TabIndex = (int)resources.GetObject("butGoToMarker.TabIndex");
			butGoToMarker.Text = resources.GetString("butGoToMarker.Text");
			butGoToMarker.TextAlign = (ContentAlignment)resources.GetObject("butGoToMarker.TextAlign");
			butGoToMarker.Visible = (bool)resources.GetObject("butGoToMarker.Visible");
			butGoToMarker.Click += new EventHandler(butGoToMarker_Click);
			// 
			// butSetCutIn
			// 
			butSetCutIn.AccessibleDescription = resources.GetString("butSetCutIn.AccessibleDescription");
			butSetCutIn.AccessibleName = resources.GetString("butSetCutIn.AccessibleName");
			butSetCutIn.Anchor = (AnchorStyles)resources.GetObject("butSetCutIn.Anchor");
			butSetCutIn.BackgroundImage = (Image)resources.GetObject("butSetCutIn.BackgroundImage");
			butSetCutIn.Dock = (DockStyle)resources.GetObject("butSetCutIn.Dock");
			butSetCutIn.Enabled = (bool)resources.GetObject("butSetCutIn.Enabled");
			butSetCutIn.FlatStyle = (FlatStyle)resources.GetObject("butSetCutIn.FlatStyle");
			butSetCutIn.Font = (Font)resources.GetObject("butSetCutIn.Font");
			butSetCutIn.Image = (Image)resources.GetObject("butSetCutIn.Image");
			butSetCutIn.ImageAlign = (ContentAlignment)resources.GetObject("butSetCutIn.ImageAlign");
			butSetCutIn.ImageIndex = (int)resources.GetObject("butSetCutIn.ImageIndex");
			butSetCutIn.ImeMode = (ImeMode)resources.GetObject("butSetCutIn.ImeMode");
			butSetCutIn.Location = (Point)resources.GetObject("butSetCutIn.Location");
			butSetCutIn.Name = "butSetCutIn";
			butSetCutIn.RightToLeft = (RightToLeft)resources.GetObject("butSetCutIn.RightToLeft");
			butSetCutIn.Size = (Size)resources.GetObject("butSetCutIn.Size");
			butSetCutIn.TabIndex = (int)resources.GetObject("butSetCutIn.TabIndex");
			butSetCutIn.Text = resources.GetString("butSetCutIn.Text");
			butSetCutIn.TextAlign = (ContentAlignment)resources.GetObject("butSetCutIn.TextAlign");
			butSetCutIn.Visible = (bool)resources.GetObject("butSetCutIn.Visible");
			butSetCutIn.Click += new EventHandler(butSetCutIn_Click);
			// 
			// butSetCutOut
			// 
			butSetCutOut.AccessibleDescription = resources.GetString("butSetCutOut.AccessibleDescription");
			butSetCutOut.AccessibleName = resources.GetString("butSetCutOut.AccessibleName");
			butSetCutOut.Anchor = (AnchorStyles)resources.GetObject("butSetCutOut.Anchor");
			butSetCutOut.BackgroundImage = (Image)resources.GetObject("butSetCutOut.BackgroundImage");
			butSetCutOut.Dock = (DockStyle)resources.GetObject("butSetCutOut.Dock");
			butSetCutOut.Enabled = (bool)resources.GetObject("butSetCutOut.Enabled");
			butSetCutOut.FlatStyle = (FlatStyle)resources.GetObject("butSetCutOut.FlatStyle");
			butSetCutOut.Font = (Font)resources.GetObject("butSetCutOut.Font");
			butSetCutOut.Image = (Image)resources.GetObject("butSetCutOut.Image");
			butSetCutOut.ImageAlign = (ContentAlignment)resources.GetObject("butSetCutOut.ImageAlign");
			butSetCutOut.ImageIndex = (int)resources.GetObject("butSetCutOut.ImageIndex");
			butSetCutOut.ImeMode = (ImeMode)resources.GetObject("butSetCutOut.ImeMode");
			butSetCutOut.Location = (Point)resources.GetObject("butSetCutOut.Location");
			butSetCutOut.Name = "butSetCutOut";
			butSetCutOut.RightToLeft = (RightToLeft)resources.GetObject("butSetCutOut.RightToLeft");
			butSetCutOut.Size = (Size)resources.GetObject("butSetCutOut.Size");
			butSetCutOut.TabIndex = (int)resources.GetObject("butSetCutOut.TabIndex");
			butSetCutOut.Text = resources.GetString("butSetCutOut.Text");
			butSetCutOut.TextAlign = (ContentAlignment)resources.GetObject("butSetCutOut.TextAlign");
			butSetCutOut.Visible = (bool)resources.GetObject("butSetCutOut.Visible");
			butSetCutOut.Click += new EventHandler(butSetCutOut_Click);
			// 
			// lblCutOut
			// 
			lblCutOut.AccessibleDescription = resources.GetString("lblCutOut.AccessibleDescription");
			lblCutOut.AccessibleName = resources.GetString("lblCutOut.AccessibleName");
			lblCutOut.Anchor = (AnchorStyles)resources.GetObject("lblCutOut.Anchor");
			lblCutOut.AutoSize = (bool)resources.GetObject("lblCutOut.AutoSize");
			lblCutOut.Dock = (DockStyle)resources.GetObject("lblCutOut.Dock");
			lblCutOut.Enabled = (bool)resources.GetObject("lblCutOut.Enabled");
			lblCutOut.Font = (Font)resources.GetObject("lblCutOut.Font");
			lblCutOut.Image = (Image)resources.GetObject("lblCutOut.Image");
			lblCutOut.ImageAlign = (ContentAlignment)resources.GetObject("lblCutOut.ImageAlign");
			lblCutOut.ImageIndex = (int)resources.GetObject("lblCutOut.ImageIndex");
			lblCutOut.ImeMode = (ImeMode)resources.GetObject("lblCutOut.ImeMode");
			lblCutOut.Location = (Point)resources.GetObject("lblCutOut.Location");
			lblCutOut.Name = "lblCutOut";
			lblCutOut.RightToLeft = (RightToLeft)resources.GetObject("lblCutOut.RightToLeft");
			lblCutOut.Size = (Size)resources.GetObject("lblCutOut.Size");
			lblCutOut.TabIndex = (int)resources.GetObject("lblCutOut.TabIndex");
			lblCutOut.Text = resources.GetString("lblCutOut.Text");
			lblCutOut.TextAlign = (ContentAlignment)resources.GetObject("lblCutOut.TextAlign");
			lblCutOut.Visible = (bool)resources.GetObject("lblCutOut.Visible");
			// 
			// lblCutIn
			// 
			lblCutIn.AccessibleDescription = resources.GetString("lblCutIn.AccessibleDescription");
			lblCutIn.AccessibleName = resources.GetString("lblCutIn.AccessibleName");
			lblCutIn.Anchor = (AnchorStyles)resources.GetObject("lblCutIn.Anchor");
			lblCutIn.AutoSize = (bool)resources.GetObject("lblCutIn.AutoSize");
			lblCutIn.Dock = (DockStyle)resources.GetObject("lblCutIn.Dock");
			lblCutIn.Enabled = (bool)resources.GetObject("lblCutIn.Enabled");
			lblCutIn.Font = (Font)resources.GetObject("lblCutIn.Font");
			lblCutIn.Image = (Image)resources.GetObject("lblCutIn.Image");
			lblCutIn.ImageAlign = (ContentAlignment)resources.GetObject("lblCutIn.ImageAlign");
			lblCutIn.ImageIndex = (int)resources.GetObject("lblCutIn.ImageIndex");
			lblCutIn.ImeMode = (ImeMode)resources.GetObject("lblCutIn.ImeMode");
			lblCutIn.Location = (Point)resources.GetObject("lblCutIn.Location");
			lblCutIn.Name = "lblCutIn";
			lblCutIn.RightToLeft = (RightToLeft)resources.GetObject("lblCutIn.RightToLeft");
			lblCutIn.Size = (Size)resources.GetObject("lblCutIn.Size");
			lblCutIn.TabIndex = (int)resources.GetObject("lblCutIn.TabIndex");
			lblCutIn.Text = resources.GetString("lblCutIn.Text");
			lblCutIn.TextAlign = (ContentAlignment)resources.GetObject("lblCutIn.TextAlign");
			lblCutIn.Visible = (bool)resources.GetObject("lblCutIn.Visible");
			// 
			// butGoToCutIn
			// 
			butGoToCutIn.AccessibleDescription = resources.GetString("butGoToCutIn.AccessibleDescription");
			butGoToCutIn.AccessibleName = resources.GetString("butGoToCutIn.AccessibleName");
			butGoToCutIn.Anchor = (AnchorStyles)resources.GetObject("butGoToCutIn.Anchor");
			butGoToCutIn.BackgroundImage = (Image)resources.GetObject("butGoToCutIn.BackgroundImage");
			butGoToCutIn.Dock = (DockStyle)resources.GetObject("butGoToCutIn.Dock");
			butGoToCutIn.Enabled = (bool)resources.GetObject("butGoToCutIn.Enabled");
			butGoToCutIn.FlatStyle = (FlatStyle)resources.GetObject("butGoToCutIn.FlatStyle");
			butGoToCutIn.Font = (Font)resources.GetObject("butGoToCutIn.Font");
			butGoToCutIn.Image = (Image)resources.GetObject("butGoToCutIn.Image");
			butGoToCutIn.ImageAlign = (ContentAlignment)resources.GetObject("butGoToCutIn.ImageAlign");
			butGoToCutIn.ImageIndex = (int)resources.GetObject("butGoToCutIn.ImageIndex");
			butGoToCutIn.ImeMode = (ImeMode)resources.GetObject("butGoToCutIn.ImeMode");
			butGoToCutIn.Location = (Point)resources.GetObject("butGoToCutIn.Location");
			butGoToCutIn.Name = "butGoToCutIn";
			butGoToCutIn.RightToLeft = (RightToLeft)resources.GetObject("butGoToCutIn.RightToLeft");
			butGoToCutIn.Size = (Size)resources.GetObject("butGoToCutIn.Size");
			butGoToCutIn.TabIndex = (int)resources.GetObject("butGoToCutIn.TabIndex");
			butGoToCutIn.Text = resources.GetString("butGoToCutIn.Text");
			butGoToCutIn.TextAlign = (ContentAlignment)resources.GetObject("butGoToCutIn.TextAlign");
			butGoToCutIn.Visible = (bool)resources.GetObject("butGoToCutIn.Visible");
			butGoToCutIn.Click += new EventHandler(but_goto_cutin_Click);
			// 
			// butGoToCutOut
			// 
			butGoToCutOut.AccessibleDescription = resources.GetString("butGoToCutOut.AccessibleDescription");
			butGoToCutOut.AccessibleName = resources.GetString("butGoToCutOut.AccessibleName");
			butGoToCutOut.Anchor = (AnchorStyles)resources.GetObject("butGoToCutOut.Anchor");
			butGoToCutOut.BackgroundImage = (Image)resources.GetObject("butGoToCutOut.BackgroundImage");
			butGoToCutOut.Dock = (DockStyle)resources.GetObject("butGoToCutOut.Dock");
			butGoToCutOut.Enabled = (bool)resources.GetObject("butGoToCutOut.Enabled");
			butGoToCutOut.FlatStyle = (FlatStyle)resources.GetObject("butGoToCutOut.FlatStyle");
			butGoToCutOut.Font = (Font)resources.GetObject("butGoToCutOut.Font");
			butGoToCutOut.Image = (Image)resources.GetObject("butGoToCutOut.Image");
			butGoToCutOut.ImageAlign = (ContentAlignment)resources.GetObject("butGoToCutOut.ImageAlign");
			butGoToCutOut.ImageIndex = (int)resources.GetObject("butGoToCutOut.ImageIndex");
			butGoToCutOut.ImeMode = (ImeMode)resources.GetObject("butGoToCutOut.ImeMode");
			butGoToCutOut.Location = (Point)resources.GetObject("butGoToCutOut.Location");
			butGoToCutOut.Name = "butGoToCutOut";
			butGoToCutOut.RightToLeft = (RightToLeft)resources.GetObject("butGoToCutOut.RightToLeft");
			butGoToCutOut.Size = (Size)resources.GetObject("butGoToCutOut.Size");
			butGoToCutOut.TabIndex = (int)resources.GetObject("butGoToCutOut.TabIndex");
			butGoToCutOut.Text = resources.GetString("butGoToCutOut.Text");
			butGoToCutOut.TextAlign = (ContentAlignment)resources.GetObject("butGoToCutOut.TextAlign");
			butGoToCutOut.Visible = (bool)resources.GetObject("butGoToCutOut.Visible");
			butGoToCutOut.Click += new EventHandler(but_goto_cutout_Click);
			// 
			// butAddToCutList
			// 
			butAddToCutList.AccessibleDescription = resources.GetString("butAddToCutList.AccessibleDescription");
			butAddToCutList.AccessibleName = resources.GetString("butAddToCutList.AccessibleName");
			butAddToCutList.Anchor = (AnchorStyles)resources.GetObject("butAddToCutList.Anchor");
			butAddToCutList.BackgroundImage = (Image)resources.GetObject("butAddToCutList.BackgroundImage");
			butAddToCutList.Dock = (DockStyle)resources.GetObject("butAddToCutList.Dock");
			butAddToCutList.Enabled = (bool)resources.GetObject("butAddToCutList.Enabled");
			butAddToCutList.FlatStyle = (FlatStyle)resources.GetObject("butAddToCutList.FlatStyle");
			butAddToCutList.Font = (Font)resources.GetObject("butAddToCutList.Font");
			butAddToCutList.Image = (Image)resources.GetObject("butAddToCutList.Image");
			butAddToCutList.ImageAlign = (ContentAlignment)resources.GetObject("butAddToCutList.ImageAlign");
			butAddToCutList.ImageIndex = (int)resources.GetObject("butAddToCutList.ImageIndex");
			butAddToCutList.ImeMode = (ImeMode)resources.GetObject("butAddToCutList.ImeMode");
			butAddToCutList.Location = (Point)resources.GetObject("butAddToCutList.Location");
			butAddToCutList.Name = "butAddToCutList";
			butAddToCutList.RightToLeft = (RightToLeft)resources.GetObject("butAddToCutList.RightToLeft");
			butAddToCutList.Size = (Size)resources.GetObject("butAddToCutList.Size");
			butAddToCutList.TabIndex = (int)resources.GetObject("butAddToCutList.TabIndex");
			butAddToCutList.Text = resources.GetString("butAddToCutList.Text");
			butAddToCutList.TextAlign = (ContentAlignment)resources.GetObject("butAddToCutList.TextAlign");
			butAddToCutList.Visible = (bool)resources.GetObject("butAddToCutList.Visible");
			butAddToCutList.Click += new EventHandler(butAddToCutList_Click);
			// 
			// lblVideoLength
			// 
			lblVideoLength.AccessibleDescription = resources.GetString("lblVideoLength.AccessibleDescription");
			lblVideoLength.AccessibleName = resources.GetString("lblVideoLength.AccessibleName");
			lblVideoLength.Anchor = (AnchorStyles)resources.GetObject("lblVideoLength.Anchor");
			lblVideoLength.AutoSize = (bool)resources.GetObject("lblVideoLength.AutoSize");
			lblVideoLength.Dock = (DockStyle)resources.GetObject("lblVideoLength.Dock");
			lblVideoLength.Enabled = (bool)resources.GetObject("lblVideoLength.Enabled");
			lblVideoLength.Font = (Font)resources.GetObject("lblVideoLength.Font");
			lblVideoLength.Image = (Image)resources.GetObject("lblVideoLength.Image");
			lblVideoLength.ImageAlign = (ContentAlignment)resources.GetObject("lblVideoLength.ImageAlign");
			lblVideoLength.ImageIndex = (int)resources.GetObject("lblVideoLength.ImageIndex");
			lblVideoLength.ImeMode = (ImeMode)resources.GetObject("lblVideoLength.ImeMode");
			lblVideoLength.Location = (Point)resources.GetObject("lblVideoLength.Location");
			lblVideoLength.Name = "lblVideoLength";
			lblVideoLength.RightToLeft = (RightToLeft)resources.GetObject("lblVideoLength.RightToLeft");
			lblVideoLength.Size = (Size)resources.GetObject("lblVideoLength.Size");
			lblVideoLength.TabIndex = (int)resources.GetObject("lblVideoLength.TabIndex");
			lblVideoLength.Text = resources.GetString("lblVideoLength.Text");
			lblVideoLength.TextAlign = (ContentAlignment)resources.GetObject("lblVideoLength.TextAlign");
			lblVideoLength.Visible = (bool)resources.GetObject("lblVideoLength.Visible");
			// 
			// label21
			// 
			label21.AccessibleDescription = resources.GetString("label21.AccessibleDescription");
			label21.AccessibleName = resources.GetString("label21.AccessibleName");
			label21.Anchor = (AnchorStyles)resources.GetObject("label21.Anchor");
			label21.AutoSize = (bool)resources.GetObject("label21.AutoSize");
			label21.Dock = (DockStyle)resources.GetObject("label21.Dock");
			label21.Enabled = (bool)resources.GetObject("label21.Enabled");
			label21.Font = (Font)resources.GetObject("label21.Font");
			label21.Image = (Image)resources.GetObject("label21.Image");
			label21.ImageAlign = (ContentAlignment)resources.GetObject("label21.ImageAlign");
			label21.ImageIndex = (int)resources.GetObject("label21.ImageIndex");
			label21.ImeMode = (ImeMode)resources.GetObject("label21.ImeMode");
			label21.Location = (Point)resources.GetObject("label21.Location");
			label21.Name = "label21";
			label21.RightToLeft = (RightToLeft)resources.GetObject("label21.RightToLeft");
			label21.Size = (Size)resources.GetObject("label21.Size");
			label21.TabIndex = (int)resources.GetObject("label21.TabIndex");
			label21.Text = resources.GetString("label21.Text");
			label21.TextAlign = (ContentAlignment)resources.GetObject("label21.TextAlign");
			label21.Visible = (bool)resources.GetObject("label21.Visible");
			// 
			// butOpenVideo
			// 
			butOpenVideo.AccessibleDescription = resources.GetString("butOpenVideo.AccessibleDescription");
			butOpenVideo.AccessibleName = resources.GetString("butOpenVideo.AccessibleName");
			butOpenVideo.Anchor = (AnchorStyles)resources.GetObject("butOpenVideo.Anchor");
			butOpenVideo.BackgroundImage = (Image)resources.GetObject("butOpenVideo.BackgroundImage");
			butOpenVideo.Dock = (DockStyle)resources.GetObject("butOpenVideo.Dock");
			butOpenVideo.Enabled = (bool)resources.GetObject("butOpenVideo.Enabled");
			butOpenVideo.FlatStyle = (FlatStyle)resources.GetObject("butOpenVideo.FlatStyle");
			butOpenVideo.Font = (Font)resources.GetObject("butOpenVideo.Font");
			butOpenVideo.Image = (Image)resources.GetObject("butOpenVideo.Image");
			butOpenVideo.ImageAlign = (ContentAlignment)resources.GetObject("butOpenVideo.ImageAlign");
			butOpenVideo.ImageIndex = (int)resources.GetObject("butOpenVideo.ImageIndex");
			butOpenVideo.ImeMode = (ImeMode)resources.GetObject("butOpenVideo.ImeMode");
			butOpenVideo.Location = (Point)resources.GetObject("butOpenVideo.Location");
			butOpenVideo.Name = "butOpenVideo";
			butOpenVideo.RightToLeft = (RightToLeft)resources.GetObject("butOpenVideo.RightToLeft");
			butOpenVideo.Size = (Size)resources.GetObject("butOpenVideo.Size");
			butOpenVideo.TabIndex = (int)resources.GetObject("butOpenVideo.TabIndex");
			butOpenVideo.Text = resources.GetString("butOpenVideo.Text");
			butOpenVideo.TextAlign = (ContentAlignment)resources.GetObject("butOpenVideo.TextAlign");
			butOpenVideo.Visible = (bool)resources.GetObject("butOpenVideo.Visible");
			butOpenVideo.Click += new EventHandler(butOpenVideo_Click);
			// 
			// lblVBVBuffer
			// 
			lblVBVBuffer.AccessibleDescription = resources.GetString("lblVBVBuffer.AccessibleDescription");
			lblVBVBuffer.AccessibleName = resources.GetString("lblVBVBuffer.AccessibleName");
			lblVBVBuffer.Anchor = (AnchorStyles)resources.GetObject("lblVBVBuffer.Anchor");
			lblVBVBuffer.AutoSize = (bool)resources.GetObject("lblVBVBuffer.AutoSize");
			lblVBVBuffer.Dock = (DockStyle)resources.GetObject("lblVBVBuffer.Dock");
			lblVBVBuffer.Enabled = (bool)resources.GetObject("lblVBVBuffer.Enabled");
			lblVBVBuffer.Font = (Font)resources.GetObject("lblVBVBuffer.Font");
			lblVBVBuffer.Image = (Image)resources.GetObject("lblVBVBuffer.Image");
			lblVBVBuffer.ImageAlign = (ContentAlignment)resources.GetObject("lblVBVBuffer.ImageAlign");
			lblVBVBuffer.ImageIndex = (int)resources.GetObject("lblVBVBuffer.ImageIndex");
			lblVBVBuffer.ImeMode = (ImeMode)resources.GetObject("lblVBVBuffer.ImeMode");
			lblVBVBuffer.Location = (Point)resources.GetObject("lblVBVBuffer.Location");
			lblVBVBuffer.Name = "lblVBVBuffer";
			lblVBVBuffer.RightToLeft = (RightToLeft)resources.GetObject("lblVBVBuffer.RightToLeft");
			lblVBVBuffer.Size = (Size)resources.GetObject("lblVBVBuffer.Size");
			lblVBVBuffer.TabIndex = (int)resources.GetObject("lblVBVBuffer.TabIndex");
			lblVBVBuffer.Text = resources.GetString("lblVBVBuffer.Text");
			lblVBVBuffer.TextAlign = (ContentAlignment)resources.GetObject("lblVBVBuffer.TextAlign");
			lblVBVBuffer.Visible = (bool)resources.GetObject("lblVBVBuffer.Visible");
			// 
			// label14
			// 
			label14.AccessibleDescription = resources.GetString("label14.AccessibleDescription");
			label14.AccessibleName = resources.GetString("label14.AccessibleName");
			label14.Anchor = (AnchorStyles)resources.GetObject("label14.Anchor");
			label14.AutoSize = (bool)resources.GetObject("label14.AutoSize");
			label14.Dock = (DockStyle)resources.GetObject("label14.Dock");
			label14.Enabled = (bool)resources.GetObject("label14.Enabled");
			label14.Font = (Font)resources.GetObject("label14.Font");
			label14.Image = (Image)resources.GetObject("label14.Image");
			label14.ImageAlign = (ContentAlignment)resources.GetObject("label14.ImageAlign");
			label14.ImageIndex = (int)resources.GetObject("label14.ImageIndex");
			label14.ImeMode = (ImeMode)resources.GetObject("label14.ImeMode");
			label14.Location = (Point)resources.GetObject("label14.Location");
			label14.Name = "label14";
			label14.RightToLeft = (RightToLeft)resources.GetObject("label14.RightToLeft");
			label14.Size = (Size)resources.GetObject("label14.Size");
			label14.TabIndex = (int)resources.GetObject("label14.TabIndex");
			label14.Text = resources.GetString("label14.Text");
			label14.TextAlign = (ContentAlignment)resources.GetObject("label14.TextAlign");
			label14.Visible = (bool)resources.GetObject("label14.Visible");
			// 
			// lblBitrate
			// 
			lblBitrate.AccessibleDescription = resources.GetString("lblBitrate.AccessibleDescription");
			lblBitrate.AccessibleName = resources.GetString("lblBitrate.AccessibleName");
			lblBitrate.Anchor = (AnchorStyles)resources.GetObject("lblBitrate.Anchor");
			lblBitrate.AutoSize = (bool)resources.GetObject("lblBitrate.AutoSize");
			lblBitrate.Dock = (DockStyle)resources.GetObject("lblBitrate.Dock");
			lblBitrate.Enabled = (bool)resources.GetObject("lblBitrate.Enabled");
			lblBitrate.Font = (Font)resources.GetObject("lblBitrate.Font");
			lblBitrate.Image = (Image)resources.GetObject("lblBitrate.Image");
			lblBitrate.ImageAlign = (ContentAlignment)resources.GetObject("lblBitrate.ImageAlign");
			lblBitrate.ImageIndex = (int)resources.GetObject("lblBitrate.ImageIndex");
			lblBitrate.ImeMode = (ImeMode)resources.GetObject("lblBitrate.ImeMode");
			lblBitrate.Location = (Point)resources.GetObject("lblBitrate.Location");
			lblBitrate.Name = "lblBitrate";
			lblBitrate.RightToLeft = (RightToLeft)resources.GetObject("lblBitrate.RightToLeft");
			lblBitrate.Size = (Size)resources.GetObject("lblBitrate.Size");
			lblBitrate.TabIndex = (int)resources.GetObject("lblBitrate.TabIndex");
			lblBitrate.Text = resources.GetString("lblBitrate.Text");
			lblBitrate.TextAlign = (ContentAlignment)resources.GetObject("lblBitrate.TextAlign");
			lblBitrate.Visible = (bool)resources.GetObject("lblBitrate.Visible");
			// 
			// label13
			// 
			label13.AccessibleDescription = resources.GetString("label13.AccessibleDescription");
			label13.AccessibleName = resources.GetString("label13.AccessibleName");
			label13.Anchor = (AnchorStyles)resources.GetObject("label13.Anchor");
			label13.AutoSize = (bool)resources.GetObject("label13.AutoSize");
			label13.Dock = (DockStyle)resources.GetObject("label13.Dock");
			label13.Enabled = (bool)resources.GetObject("label13.Enabled");
			label13.Font = (Font)resources.GetObject("label13.Font");
			label13.Image = (Image)resources.GetObject("label13.Image");
			label13.ImageAlign = (ContentAlignment)resources.GetObject("label13.ImageAlign");
			label13.ImageIndex = (int)resources.GetObject("label13.ImageIndex");
			label13.ImeMode = (ImeMode)resources.GetObject("label13.ImeMode");
			label13.Location = (Point)resources.GetObject("label13.Location");
			label13.Name = "label13";
			label13.RightToLeft = (RightToLeft)resources.GetObject("label13.RightToLeft");
			label13.Size = (Size)resources.GetObject("label13.Size");
			label13.TabIndex = (int)resources.GetObject("label13.TabIndex");
			label13.Text = resources.GetString("label13.Text");
			label13.TextAlign = (ContentAlignment)resources.GetObject("label13.TextAlign");
			label13.Visible = (bool)resources.GetObject("label13.Visible");
			// 
			// lblFrameRate
			// 
			lblFrameRate.AccessibleDescription = resources.GetString("lblFrameRate.AccessibleDescription");
			lblFrameRate.AccessibleName = resources.GetString("lblFrameRate.AccessibleName");
			lblFrameRate.Anchor = (AnchorStyles)resources.GetObject("lblFrameRate.Anchor");
			lblFrameRate.AutoSize = (bool)resources.GetObject("lblFrameRate.AutoSize");
			lblFrameRate.Dock = (DockStyle)resources.GetObject("lblFrameRate.Dock");
			lblFrameRate.Enabled = (bool)resources.GetObject("lblFrameRate.Enabled");
			lblFrameRate.Font = (Font)resources.GetObject("lblFrameRate.Font");
			lblFrameRate.Image = (Image)resources.GetObject("lblFrameRate.Image");
			lblFrameRate.ImageAlign = (ContentAlignment)resources.GetObject("lblFrameRate.ImageAlign");
			lblFrameRate.ImageIndex = (int)resources.GetObject("lblFrameRate.ImageIndex");
			lblFrameRate.ImeMode = (ImeMode)resources.GetObject("lblFrameRate.ImeMode");
			lblFrameRate.Location = (Point)resources.GetObject("lblFrameRate.Location");
			lblFrameRate.Name = "lblFrameRate";
			lblFrameRate.RightToLeft = (RightToLeft)resources.GetObject("lblFrameRate.RightToLeft");
			lblFrameRate.Size = (Size)resources.GetObject("lblFrameRate.Size");
			lblFrameRate.TabIndex = (int)resources.GetObject("lblFrameRate.TabIndex");
			lblFrameRate.Text = resources.GetString("lblFrameRate.Text");
			lblFrameRate.TextAlign = (ContentAlignment)resources.GetObject("lblFrameRate.TextAlign");
			lblFrameRate.Visible = (bool)resources.GetObject("lblFrameRate.Visible");
			// 
			// label12
			// 
			label12.AccessibleDescription = resources.GetString("label12.AccessibleDescription");
			label12.AccessibleName = resources.GetString("label12.AccessibleName");
			label12.Anchor = (AnchorStyles)resources.GetObject("label12.Anchor");
			label12.AutoSize = (bool)resources.GetObject("label12.AutoSize");
			label12.Dock = (DockStyle)resources.GetObject("label12.Dock");
			label12.Enabled = (bool)resources.GetObject("label12.Enabled");
			label12.Font = (Font)resources.GetObject("label12.Font");
			label12.Image = (Image)resources.GetObject("label12.Image");
			label12.ImageAlign = (ContentAlignment)resources.GetObject("label12.ImageAlign");
			label12.ImageIndex = (int)resources.GetObject("label12.ImageIndex");
			label12.ImeMode = (ImeMode)resources.GetObject("label12.ImeMode");
			label12.Location = (Point)resources.GetObject("label12.Location");
			label12.Name = "label12";
			label12.RightToLeft = (RightToLeft)resources.GetObject("label12.RightToLeft");
			label12.Size = (Size)resources.GetObject("label12.Size");
			label12.TabIndex = (int)resources.GetObject("label12.TabIndex");
			label12.Text = resources.GetString("label12.Text");
			label12.TextAlign = (ContentAlignment)resources.GetObject("label12.TextAlign");
			label12.Visible = (bool)resources.GetObject("label12.Visible");
			// 
			// lblRatio
			// 
			lblRatio.AccessibleDescription = resources.GetString("lblRatio.AccessibleDescription");
			lblRatio.AccessibleName = resources.GetString("lblRatio.AccessibleName");
			lblRatio.Anchor = (AnchorStyles)resources.GetObject("lblRatio.Anchor");
			lblRatio.AutoSize = (bool)resources.GetObject("lblRatio.AutoSize");
			lblRatio.Dock = (DockStyle)resources.GetObject("lblRatio.Dock");
			lblRatio.Enabled = (bool)resources.GetObject("lblRatio.Enabled");
			lblRatio.Font = (Font)resources.GetObject("lblRatio.Font");
			lblRatio.Image = (Image)resources.GetObject("lblRatio.Image");
			lblRatio.ImageAlign = (ContentAlignment)resources.GetObject("lblRatio.ImageAlign");
			lblRatio.ImageIndex = (int)resources.GetObject("lblRatio.ImageIndex");
			lblRatio.ImeMode = (ImeMode)resources.GetObject("lblRatio.ImeMode");
			lblRatio.Location = (Point)resources.GetObject("lblRatio.Location");
			lblRatio.Name = "lblRatio";
			lblRatio.RightToLeft = (RightToLeft)resources.GetObject("lblRatio.RightToLeft");
			lblRatio.Size = (Size)resources.GetObject("lblRatio.Size");
			lblRatio.TabIndex = (int)resources.GetObject("lblRatio.TabIndex");
			lblRatio.Text = resources.GetString("lblRatio.Text");
			lblRatio.TextAlign = (ContentAlignment)resources.GetObject("lblRatio.TextAlign");
			lblRatio.Visible = (bool)resources.GetObject("lblRatio.Visible");
			// 
			// lblResolution
			// 
			lblResolution.AccessibleDescription = resources.GetString("lblResolution.AccessibleDescription");
			lblResolution.AccessibleName = resources.GetString("lblResolution.AccessibleName");
			lblResolution.Anchor = (AnchorStyles)resources.GetObject("lblResolution.Anchor");
			lblResolution.AutoSize = (bool)resources.GetObject("lblResolution.AutoSize");
			lblResolution.Dock = (DockStyle)resources.GetObject("lblResolution.Dock");
			lblResolution.Enabled = (bool)resources.GetObject("lblResolution.Enabled");
			lblResolution.Font = (Font)resources.GetObject("lblResolution.Font");
			lblResolution.Image = (Image)resources.GetObject("lblResolution.Image");
			lblResolution.ImageAlign = (ContentAlignment)resources.GetObject("lblResolution.ImageAlign");
			lblResolution.ImageIndex = (int)resources.GetObject("lblResolution.ImageIndex");
			lblResolution.ImeMode = (ImeMode)resources.GetObject("lblResolution.ImeMode");
			lblResolution.Location = (Point)resources.GetObject("lblResolution.Location");
			lblResolution.Name = "lblResolution";
			lblResolution.RightToLeft = (RightToLeft)resources.GetObject("lblResolution.RightToLeft");
			lblResolution.Size = (Size)resources.GetObject("lblResolution.Size");
			lblResolution.TabIndex = (int)resources.GetObject("lblResolution.TabIndex");
			lblResolution.Text = resources.GetString("lblResolution.Text");
			lblResolution.TextAlign = (ContentAlignment)resources.GetObject("lblResolution.TextAlign");
			lblResolution.Visible = (bool)resources.GetObject("lblResolution.Visible");
			// 
			// lblVideoFileName
			// 
			lblVideoFileName.AccessibleDescription = resources.GetString("lblVideoFileName.AccessibleDescription");
			lblVideoFileName.AccessibleName = resources.GetString("lblVideoFileName.AccessibleName");
			lblVideoFileName.Anchor = (AnchorStyles)resources.GetObject("lblVideoFileName.Anchor");
			lblVideoFileName.AutoSize = (bool)resources.GetObject("lblVideoFileName.AutoSize");
			lblVideoFileName.Dock = (DockStyle)resources.GetObject("lblVideoFileName.Dock");
			lblVideoFileName.Enabled = (bool)resources.GetObject("lblVideoFileName.Enabled");
			lblVideoFileName.Font = (Font)resources.GetObject("lblVideoFileName.Font");
			lblVideoFileName.Image = (Image)resources.GetObject("lblVideoFileName.Image");
			lblVideoFileName.ImageAlign = (ContentAlignment)resources.GetObject("lblVideoFileName.ImageAlign");
			lblVideoFileName.ImageIndex = (int)resources.GetObject("lblVideoFileName.ImageIndex");
			lblVideoFileName.ImeMode = (ImeMode)resources.GetObject("lblVideoFileName.ImeMode");
			lblVideoFileName.Location = (Point)resources.GetObject("lblVideoFileName.Location");
			lblVideoFileName.Name = "lblVideoFileName";
			lblVideoFileName.RightToLeft = (RightToLeft)resources.GetObject("lblVideoFileName.RightToLeft");
			lblVideoFileName.Size = (Size)resources.GetObject("lblVideoFileName.Size");
			lblVideoFileName.TabIndex = (int)resources.GetObject("lblVideoFileName.TabIndex");
			lblVideoFileName.Text = resources.GetString("lblVideoFileName.Text");
			lblVideoFileName.TextAlign = (ContentAlignment)resources.GetObject("lblVideoFileName.TextAlign");
			lblVideoFileName.Visible = (bool)resources.GetObject("lblVideoFileName.Visible");
			// 
			// label11
			// 
			label11.AccessibleDescription = resources.GetString("label11.AccessibleDescription");
			label11.AccessibleName = resources.GetString("label11.AccessibleName");
			label11.Anchor = (AnchorStyles)resources.GetObject("label11.Anchor");
			label11.AutoSize = (bool)resources.GetObject("label11.AutoSize");
			label11.Dock = (DockStyle)resources.GetObject("label11.Dock");
			label11.Enabled = (bool)resources.GetObject("label11.Enabled");
			label11.Font = (Font)resources.GetObject("label11.Font");
			label11.Image = (Image)resources.GetObject("label11.Image");
			label11.ImageAlign = (ContentAlignment)resources.GetObject("label11.ImageAlign");
			label11.ImageIndex = (int)resources.GetObject("label11.ImageIndex");
			label11.ImeMode = (ImeMode)resources.GetObject("label11.ImeMode");
			label11.Location = (Point)resources.GetObject("label11.Location");
			label11.Name = "label11";
			label11.RightToLeft = (RightToLeft)resources.GetObject("label11.RightToLeft");
			label11.Size = (Size)resources.GetObject("label11.Size");
			label11.TabIndex = (int)resources.GetObject("label11.TabIndex");
			label11.Text = resources.GetString("label11.Text");
			label11.TextAlign = (ContentAlignment)resources.GetObject("label11.TextAlign");
			label11.Visible = (bool)resources.GetObject("label11.Visible");
			// 
			// label10
			// 
			label10.AccessibleDescription = resources.GetString("label10.AccessibleDescription");
			label10.AccessibleName = resources.GetString("label10.AccessibleName");
			label10.Anchor = (AnchorStyles)resources.GetObject("label10.Anchor");
			label10.AutoSize = (bool)resources.GetObject("label10.AutoSize");
			label10.Dock = (DockStyle)resources.GetObject("label10.Dock");
			label10.Enabled = (bool)resources.GetObject("label10.Enabled");
			label10.Font = (Font)resources.GetObject("label10.Font");
			label10.Image = (Image)resources.GetObject("label10.Image");
			label10.ImageAlign = (ContentAlignment)resources.GetObject("label10.ImageAlign");
			label10.ImageIndex = (int)resources.GetObject("label10.ImageIndex");
			label10.ImeMode = (ImeMode)resources.GetObject("label10.ImeMode");
			label10.Location = (Point)resources.GetObject("label10.Location");
			label10.Name = "label10";
			label10.RightToLeft = (RightToLeft)resources.GetObject("label10.RightToLeft");
			label10.Size = (Size)resources.GetObject("label10.Size");
			label10.TabIndex = (int)resources.GetObject("label10.TabIndex");
			label10.Text = resources.GetString("label10.Text");
			label10.TextAlign = (ContentAlignment)resources.GetObject("label10.TextAlign");
			label10.Visible = (bool)resources.GetObject("label10.Visible");
			// 
			// label8
			// 
			label8.AccessibleDescription = resources.GetString("label8.AccessibleDescription");
			label8.AccessibleName = resources.GetString("label8.AccessibleName");
			label8.Anchor = (AnchorStyles)resources.GetObject("label8.Anchor");
			label8.AutoSize = (bool)resources.GetObject("label8.AutoSize");
			label8.Dock = (DockStyle)resources.GetObject("label8.Dock");
			label8.Enabled = (bool)resources.GetObject("label8.Enabled");
			label8.Font = (Font)resources.GetObject("label8.Font");
			label8.Image = (Image)resources.GetObject("label8.Image");
			label8.ImageAlign = (ContentAlignment)resources.GetObject("label8.ImageAlign");
			label8.ImageIndex = (int)resources.GetObject("label8.ImageIndex");
			label8.ImeMode = (ImeMode)resources.GetObject("label8.ImeMode");
			label8.Location = (Point)resources.GetObject("label8.Location");
			label8.Name = "label8";
			label8.RightToLeft = (RightToLeft)resources.GetObject("label8.RightToLeft");
			label8.Size = (Size)resources.GetObject("label8.Size");
			label8.TabIndex = (int)resources.GetObject("label8.TabIndex");
			label8.Text = resources.GetString("label8.Text");
			label8.TextAlign = (ContentAlignment)resources.GetObject("label8.TextAlign");
			label8.Visible = (bool)resources.GetObject("label8.Visible");
			// 
			// picCurrent
			// 
			picCurrent.AccessibleDescription = resources.GetString("picCurrent.AccessibleDescription");
			picCurrent.AccessibleName = resources.GetString("picCurrent.AccessibleName");
			picCurrent.Anchor = (AnchorStyles)resources.GetObject("picCurrent.Anchor");
			picCurrent.BackColor = Color.Blue;
			picCurrent.BackgroundImage = (Image)resources.GetObject("picCurrent.BackgroundImage");
			picCurrent.Dock = (DockStyle)resources.GetObject("picCurrent.Dock");
			picCurrent.Enabled = (bool)resources.GetObject("picCurrent.Enabled");
			picCurrent.Font = (Font)resources.GetObject("picCurrent.Font");
			picCurrent.Image = (Image)resources.GetObject("picCurrent.Image");
			picCurrent.ImeMode = (ImeMode)resources.GetObject("picCurrent.ImeMode");
			picCurrent.Location = (Point)resources.GetObject("picCurrent.Location");
			picCurrent.Name = "picCurrent";
			picCurrent.RightToLeft = (RightToLeft)resources.GetObject("picCurrent.RightToLeft");
			picCurrent.Size = (Size)resources.GetObject("picCurrent.Size");
			picCurrent.SizeMode = (PictureBoxSizeMode)resources.GetObject("picCurrent.SizeMode");
			picCurrent.TabIndex = (int)resources.GetObject("picCurrent.TabIndex");
			picCurrent.TabStop = false;
			picCurrent.Text = resources.GetString("picCurrent.Text");
			picCurrent.Visible = (bool)resources.GetObject("picCurrent.Visible");
			// 
			// picLastCutOut
			// 
			picLastCutOut.AccessibleDescription = resources.GetString("picLastCutOut.AccessibleDescription");
			picLastCutOut.AccessibleName = resources.GetString("picLastCutOut.AccessibleName");
			picLastCutOut.Anchor = (AnchorStyles)resources.GetObject("picLastCutOut.Anchor");
			picLastCutOut.BackColor = Color.Blue;
			picLastCutOut.BackgroundImage = (Image)resources.GetObject("picLastCutOut.BackgroundImage");
			picLastCutOut.Dock = (DockStyle)resources.GetObject("picLastCutOut.Dock");
			picLastCutOut.Enabled = (bool)resources.GetObject("picLastCutOut.Enabled");
			picLastCutOut.Font = (Font)resources.GetObject("picLastCutOut.Font");
			picLastCutOut.Image = (Image)resources.GetObject("picLastCutOut.Image");
			picLastCutOut.ImeMode = (ImeMode)resources.GetObject("picLastCutOut.ImeMode");
			picLastCutOut.Location = (Point)resources.GetObject("picLastCutOut.Location");
			picLastCutOut.Name = "picLastCutOut";
			picLastCutOut.RightToLeft = (RightToLeft)resources.GetObject("picLastCutOut.RightToLeft");
			picLastCutOut.Size = (Size)resources.GetObject("picLastCutOut.Size");
			picLastCutOut.SizeMode = (PictureBoxSizeMode)resources.GetObject("picLastCutOut.SizeMode");
			picLastCutOut.TabIndex = (int)resources.GetObject("picLastCutOut.TabIndex");
			picLastCutOut.TabStop = false;
			picLastCutOut.Text = resources.GetString("picLastCutOut.Text");
			picLastCutOut.Visible = (bool)resources.GetObject("picLastCutOut.Visible");
			// 
			// groupBox3
			// 
			groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			groupBox3.Anchor = (AnchorStyles)resources.GetObject("groupBox3.Anchor");
			groupBox3.BackgroundImage = (Image)resources.GetObject("groupBox3.BackgroundImage");
			groupBox3.Controls.Add(butNextCutOut);
			groupBox3.Controls.Add(butPrevCutOut);
			groupBox3.Controls.Add(label29);
			groupBox3.Controls.Add(lblCutOutFramePos);
			groupBox3.Controls.Add(butStartSearch);
			groupBox3.Controls.Add(picLastCutOut);
			groupBox3.Dock = (DockStyle)resources.GetObject("groupBox3.Dock");
			groupBox3.Enabled = (bool)resources.GetObject("groupBox3.Enabled");
			groupBox3.Font = (Font)resources.GetObject("groupBox3.Font");
			groupBox3.ImeMode = (ImeMode)resources.GetObject("groupBox3.ImeMode");
			groupBox3.Location = (Point)resources.GetObject("groupBox3.Location");
			groupBox3.Name = "groupBox3";
			groupBox3.RightToLeft = (RightToLeft)resources.GetObject("groupBox3.RightToLeft");
			groupBox3.Size = (Size)resources.GetObject("groupBox3.Size");
			groupBox3.TabIndex = (int)resources.GetObject("groupBox3.TabIndex");
			groupBox3.TabStop = false;
			groupBox3.Text = resources.GetString("groupBox3.Text");
			groupBox3.Visible = (bool)resources.GetObject("groupBox3.Visible");
			// 
			// butNextCutOut
			// 
			butNextCutOut.AccessibleDescription = resources.GetString("butNextCutOut.AccessibleDescription");
			butNextCutOut.AccessibleName = resources.GetString("butNextCutOut.AccessibleName");
			butNextCutOut.Anchor = (AnchorStyles)resources.GetObject("butNextCutOut.Anchor");
			butNextCutOut.BackgroundImage = (Image)resources.GetObject("butNextCutOut.BackgroundImage");
			butNextCutOut.Dock = (DockStyle)resources.GetObject("butNextCutOut.Dock");
			butNextCutOut.Enabled = (bool)resources.GetObject("butNextCutOut.Enabled");
			butNextCutOut.FlatStyle = (FlatStyle)resources.GetObject("butNextCutOut.FlatStyle");
			butNextCutOut.Font = (Font)resources.GetObject("butNextCutOut.Font");
			butNextCutOut.Image = (Image)resources.GetObject("butNextCutOut.Image");
			butNextCutOut.ImageAlign = (ContentAlignment)resources.GetObject("butNextCutOut.ImageAlign");
			butNextCutOut.ImageIndex = (int)resources.GetObject("butNextCutOut.ImageIndex");
			butNextCutOut.ImeMode = (ImeMode)resources.GetObject("butNextCutOut.ImeMode");
			butNextCutOut.Location = (Point)resources.GetObject("butNextCutOut.Location");
			butNextCutOut.Name = "butNextCutOut";
			butNextCutOut.RightToLeft = (RightToLeft)resources.GetObject("butNextCutOut.RightToLeft");
			butNextCutOut.Size = (Size)resources.GetObject("butNextCutOut.Size");
			butNextCutOut.TabIndex = (int)resources.GetObject("butNextCutOut.TabIndex");
			butNextCutOut.Text = resources.GetString("butNextCutOut.Text");
			butNextCutOut.TextAlign = (ContentAlignment)resources.GetObject("butNextCutOut.TextAlign");
			butNextCutOut.Visible = (bool)resources.GetObject("butNextCutOut.Visible");
			butNextCutOut.Click += new EventHandler(butNextCutOut_Click);
			// 
			// butPrevCutOut
			// 
			butPrevCutOut.AccessibleDescription = resources.GetString("butPrevCutOut.AccessibleDescription");
			butPrevCutOut.AccessibleName = resources.GetString("butPrevCutOut.AccessibleName");
			butPrevCutOut.Anchor = (AnchorStyles)resources.GetObject("butPrevCutOut.Anchor");
			butPrevCutOut.BackgroundImage = (Image)resources.GetObject("butPrevCutOut.BackgroundImage");
			butPrevCutOut.Dock = (DockStyle)resources.GetObject("butPrevCutOut.Dock");
			butPrevCutOut.Enabled = (bool)resources.GetObject("butPrevCutOut.Enabled");
			butPrevCutOut.FlatStyle = (FlatStyle)resources.GetObject("butPrevCutOut.FlatStyle");
			butPrevCutOut.Font = (Font)resources.GetObject("butPrevCutOut.Font");
			butPrevCutOut.Image = (Image)resources.GetObject("butPrevCutOut.Image");
			butPrevCutOut.ImageAlign = (ContentAlignment)resources.GetObject("butPrevCutOut.ImageAlign");
			butPrevCutOut.ImageIndex = (int)resources.GetObject("butPrevCutOut.ImageIndex");
			butPrevCutOut.ImeMode = (ImeMode)resources.GetObject("butPrevCutOut.ImeMode");
			butPrevCutOut.Location = (Point)resources.GetObject("butPrevCutOut.Location");
			butPrevCutOut.Name = "butPrevCutOut";
			butPrevCutOut.RightToLeft = (RightToLeft)resources.GetObject("butPrevCutOut.RightToLeft");
			butPrevCutOut.Size = (Size)resources.GetObject("butPrevCutOut.Size");
			butPrevCutOut.TabIndex = (int)resources.GetObject("butPrevCutOut.TabIndex");
			butPrevCutOut.Text = resources.GetString("butPrevCutOut.Text");
			butPrevCutOut.TextAlign = (ContentAlignment)resources.GetObject("butPrevCutOut.TextAlign");
			butPrevCutOut.Visible = (bool)resources.GetObject("butPrevCutOut.Visible");
			butPrevCutOut.Click += new EventHandler(butPrevCutOut_Click);
			// 
			// label29
			// 
			label29.AccessibleDescription = resources.GetString("label29.AccessibleDescription");
			label29.AccessibleName = resources.GetString("label29.AccessibleName");
			label29.Anchor = (AnchorStyles)resources.GetObject("label29.Anchor");
			label29.AutoSize = (bool)resources.GetObject("label29.AutoSize");
			label29.Dock = (DockStyle)resources.GetObject("label29.Dock");
			label29.Enabled = (bool)resources.GetObject("label29.Enabled");
			label29.Font = (Font)resources.GetObject("label29.Font");
			label29.Image = (Image)resources.GetObject("label29.Image");
			label29.ImageAlign = (ContentAlignment)resources.GetObject("label29.ImageAlign");
			label29.ImageIndex = (int)resources.GetObject("label29.ImageIndex");
			label29.ImeMode = (ImeMode)resources.GetObject("label29.ImeMode");
			label29.Location = (Point)resources.GetObject("label29.Location");
			label29.Name = "label29";
			label29.RightToLeft = (RightToLeft)resources.GetObject("label29.RightToLeft");
			label29.Size = (Size)resources.GetObject("label29.Size");
			label29.TabIndex = (int)resources.GetObject("label29.TabIndex");
			label29.Text = resources.GetString("label29.Text");
			label29.TextAlign = (ContentAlignment)resources.GetObject("label29.TextAlign");
			label29.Visible = (bool)resources.GetObject("label29.Visible");
			// 
			// lblCutOutFramePos
			// 
			lblCutOutFramePos.AccessibleDescription = resources.GetString("lblCutOutFramePos.AccessibleDescription");
			lblCutOutFramePos.AccessibleName = resources.GetString("lblCutOutFramePos.AccessibleName");
			lblCutOutFramePos.Anchor = (AnchorStyles)resources.GetObject("lblCutOutFramePos.Anchor");
			lblCutOutFramePos.AutoSize = (bool)resources.GetObject("lblCutOutFramePos.AutoSize");
			lblCutOutFramePos.Dock = (DockStyle)resources.GetObject("lblCutOutFramePos.Dock");
			lblCutOutFramePos.Enabled = (bool)resources.GetObject("lblCutOutFramePos.Enabled");
			lblCutOutFramePos.Font = (Font)resources.GetObject("lblCutOutFramePos.Font");
			lblCutOutFramePos.Image = (Image)resources.GetObject("lblCutOutFramePos.Image");
			lblCutOutFramePos.ImageAlign = (ContentAlignment)resources.GetObject("lblCutOutFramePos.ImageAlign");
			lblCutOutFramePos.ImageIndex = (int)resources.GetObject("lblCutOutFramePos.ImageIndex");
			lblCutOutFramePos.ImeMode = (ImeMode)resources.GetObject("lblCutOutFramePos.ImeMode");
			lblCutOutFramePos.Location = (Point)resources.GetObject("lblCutOutFramePos.Location");
			lblCutOutFramePos.Name = "lblCutOutFramePos";
			lblCutOutFramePos.RightToLeft = (RightToLeft)resources.GetObject("lblCutOutFramePos.RightToLeft");
			lblCutOutFramePos.Size = (Size)resources.GetObject("lblCutOutFramePos.Size");
			lblCutOutFramePos.TabIndex = (int)resources.GetObject("lblCutOutFramePos.TabIndex");
			lblCutOutFramePos.Text = resources.GetString("lblCutOutFramePos.Text");
			lblCutOutFramePos.TextAlign = (ContentAlignment)resources.GetObject("lblCutOutFramePos.TextAlign");
			lblCutOutFramePos.Visible = (bool)resources.GetObject("lblCutOutFramePos.Visible");
			// 
			// butStartSearch
			// 
			butStartSearch.AccessibleDescription = resources.GetString("butStartSearch.AccessibleDescription");
			butStartSearch.AccessibleName = resources.GetString("butStartSearch.AccessibleName");
			butStartSearch.Anchor = (AnchorStyles)resources.GetObject("butStartSearch.Anchor");
			butStartSearch.BackgroundImage = (Image)resources.GetObject("butStartSearch.BackgroundImage");
			butStartSearch.Dock = (DockStyle)resources.GetObject("butStartSearch.Dock");
			butStartSearch.Enabled = (bool)resources.GetObject("butStartSearch.Enabled");
			butStartSearch.FlatStyle = (FlatStyle)resources.GetObject("butStartSearch.FlatStyle");
			butStartSearch.Font = (Font)resources.GetObject("butStartSearch.Font");
			butStartSearch.Image = (Image)resources.GetObject("butStartSearch.Image");
			butStartSearch.ImageAlign = (ContentAlignment)resources.GetObject("butStartSearch.ImageAlign");
			butStartSearch.ImageIndex = (int)resources.GetObject("butStartSearch.ImageIndex");
			butStartSearch.ImeMode = (ImeMode)resources.GetObject("butStartSearch.ImeMode");
			butStartSearch.Location = (Point)resources.GetObject("butStartSearch.Location");
			butStartSearch.Name = "butStartSearch";
			butStartSearch.RightToLeft = (RightToLeft)resources.GetObject("butStartSearch.RightToLeft");
			butStartSearch.Size = (Size)resources.GetObject("butStartSearch.Size");
			butStartSearch.TabIndex = (int)resources.GetObject("butStartSearch.TabIndex");
			butStartSearch.Text = resources.GetString("butStartSearch.Text");
			butStartSearch.TextAlign = (ContentAlignment)resources.GetObject("butStartSearch.TextAlign");
			butStartSearch.Visible = (bool)resources.GetObject("butStartSearch.Visible");
			butStartSearch.Click += new EventHandler(butStartSearch_Click);
			// 
			// groupBox4
			// 
			groupBox4.AccessibleDescription = resources.GetString("groupBox4.AccessibleDescription");
			groupBox4.AccessibleName = resources.GetString("groupBox4.AccessibleName");
			groupBox4.Anchor = (AnchorStyles)resources.GetObject("groupBox4.Anchor");
			groupBox4.BackgroundImage = (Image)resources.GetObject("groupBox4.BackgroundImage");
			groupBox4.Controls.Add(picCurrent);
			groupBox4.Controls.Add(label4);
			groupBox4.Controls.Add(lblFramePos);
			groupBox4.Controls.Add(butPlayPause);
			groupBox4.Dock = (DockStyle)resources.GetObject("groupBox4.Dock");
			groupBox4.Enabled = (bool)resources.GetObject("groupBox4.Enabled");
			groupBox4.Font = (Font)resources.GetObject("groupBox4.Font");
			groupBox4.ImeMode = (ImeMode)resources.GetObject("groupBox4.ImeMode");
			groupBox4.Location = (Point)resources.GetObject("groupBox4.Location");
			groupBox4.Name = "groupBox4";
			groupBox4.RightToLeft = (RightToLeft)resources.GetObject("groupBox4.RightToLeft");
			groupBox4.Size = (Size)resources.GetObject("groupBox4.Size");
			groupBox4.TabIndex = (int)resources.GetObject("groupBox4.TabIndex");
			groupBox4.TabStop = false;
			groupBox4.Text = resources.GetString("groupBox4.Text");
			groupBox4.Visible = (bool)resources.GetObject("groupBox4.Visible");
			// 
			// butPlayPause
			// 
			butPlayPause.AccessibleDescription = resources.GetString("butPlayPause.AccessibleDescription");
			butPlayPause.AccessibleName = resources.GetString("butPlayPause.AccessibleName");
			butPlayPause.Anchor = (AnchorStyles)resources.GetObject("butPlayPause.Anchor");
			butPlayPause.BackgroundImage = (Image)resources.GetObject("butPlayPause.BackgroundImage");
			butPlayPause.Dock = (DockStyle)resources.GetObject("butPlayPause.Dock");
			butPlayPause.Enabled = (bool)resources.GetObject("butPlayPause.Enabled");
			butPlayPause.FlatStyle = (FlatStyle)resources.GetObject("butPlayPause.FlatStyle");
			butPlayPause.Font = (Font)resources.GetObject("butPlayPause.Font");
			butPlayPause.Image = (Image)resources.GetObject("butPlayPause.Image");
			butPlayPause.ImageAlign = (ContentAlignment)resources.GetObject("butPlayPause.ImageAlign");
			butPlayPause.ImageIndex = (int)resources.GetObject("butPlayPause.ImageIndex");
			butPlayPause.ImeMode = (ImeMode)resources.GetObject("butPlayPause.ImeMode");
			butPlayPause.Location = (Point)resources.GetObject("butPlayPause.Location");
			butPlayPause.Name = "butPlayPause";
			butPlayPause.RightToLeft = (RightToLeft)resources.GetObject("butPlayPause.RightToLeft");
			butPlayPause.Size = (Size)resources.GetObject("butPlayPause.Size");
			butPlayPause.TabIndex = (int)resources.GetObject("butPlayPause.TabIndex");
			butPlayPause.Text = resources.GetString("butPlayPause.Text");
			butPlayPause.TextAlign = (ContentAlignment)resources.GetObject("butPlayPause.TextAlign");
			butPlayPause.Visible = (bool)resources.GetObject("butPlayPause.Visible");
			butPlayPause.Click += new EventHandler(butPlayPause_Click);
			// 
			// lwCutList
			// 
			lwCutList.AccessibleDescription = resources.GetString("lwCutList.AccessibleDescription");
			lwCutList.AccessibleName = resources.GetString("lwCutList.AccessibleName");
			lwCutList.Alignment = (ListViewAlignment)resources.GetObject("lwCutList.Alignment");
			lwCutList.Anchor = (AnchorStyles)resources.GetObject("lwCutList.Anchor");
			lwCutList.BackgroundImage = (Image)resources.GetObject("lwCutList.BackgroundImage");
			lwCutList.Columns.AddRange(new ColumnHeader[] {
				columnHeader7,
				columnHeader8,
				columnHeader9});
			lwCutList.ContextMenu = cmCutList;
			lwCutList.Dock = (DockStyle)resources.GetObject("lwCutList.Dock");
			lwCutList.Enabled = (bool)resources.GetObject("lwCutList.Enabled");
			lwCutList.Font = (Font)resources.GetObject("lwCutList.Font");
			lwCutList.FullRowSelect = true;
			lwCutList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			lwCutList.ImeMode = (ImeMode)resources.GetObject("lwCutList.ImeMode");
			lwCutList.LabelWrap = (bool)resources.GetObject("lwCutList.LabelWrap");
			lwCutList.Location = (Point)resources.GetObject("lwCutList.Location");
			lwCutList.MultiSelect = false;
			lwCutList.Name = "lwCutList";
			lwCutList.RightToLeft = (RightToLeft)resources.GetObject("lwCutList.RightToLeft");
			lwCutList.Size = (Size)resources.GetObject("lwCutList.Size");
			lwCutList.TabIndex = (int)resources.GetObject("lwCutList.TabIndex");
			lwCutList.Text = resources.GetString("lwCutList.Text");
			lwCutList.View = View.Details;
			lwCutList.Visible = (bool)resources.GetObject("lwCutList.Visible");
			lwCutList.KeyDown += new KeyEventHandler(lwCutList_KeyDown);
			lwCutList.SelectedIndexChanged += new EventHandler(lwCutList_SelectedIndexChanged);
			// 
			// columnHeader7
			// 
			columnHeader7.Text = resources.GetString("columnHeader7.Text");
			columnHeader7.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader7.TextAlign");
			columnHeader7.Width = (int)resources.GetObject("columnHeader7.Width");
			// 
			// columnHeader8
			// 
			columnHeader8.Text = resources.GetString("columnHeader8.Text");
			columnHeader8.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader8.TextAlign");
			columnHeader8.Width = (int)resources.GetObject("columnHeader8.Width");
			// 
			// columnHeader9
			// 
			columnHeader9.Text = resources.GetString("columnHeader9.Text");
			columnHeader9.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader9.TextAlign");
			columnHeader9.Width = (int)resources.GetObject("columnHeader9.Width");
			// 
			// cmCutList
			// 
			cmCutList.MenuItems.AddRange(new MenuItem[] {
				menuGotoCutIn,
				menuGotoCutOut,
				menuEditCut,
				menuItem6,
				menuDeleteCut});
			cmCutList.RightToLeft = (RightToLeft)resources.GetObject("cmCutList.RightToLeft");
			cmCutList.Popup += new EventHandler(cmCutList_Popup);
			// 
			// menuGotoCutIn
			// 
			menuGotoCutIn.Enabled = (bool)resources.GetObject("menuGotoCutIn.Enabled");
			menuGotoCutIn.Index = 0;
			menuGotoCutIn.Shortcut = (Shortcut)resources.GetObject("menuGotoCutIn.Shortcut");
			menuGotoCutIn.ShowShortcut = (bool)resources.GetObject("menuGotoCutIn.ShowShortcut");
			menuGotoCutIn.Text = resources.GetString("menuGotoCutIn.Text");
			menuGotoCutIn.Visible = (bool)resources.GetObject("menuGotoCutIn.Visible");
			menuGotoCutIn.Click += new EventHandler(menuGotoCutIn_Click);
			// 
			// menuGotoCutOut
			// 
			menuGotoCutOut.Enabled = (bool)resources.GetObject("menuGotoCutOut.Enabled");
			menuGotoCutOut.Index = 1;
			menuGotoCutOut.Shortcut = (Shortcut)resources.GetObject("menuGotoCutOut.Shortcut");
			menuGotoCutOut.ShowShortcut = (bool)resources.GetObject("menuGotoCutOut.ShowShortcut");
			menuGotoCutOut.Text = resources.GetString("menuGotoCutOut.Text");
			menuGotoCutOut.Visible = (bool)resources.GetObject("menuGotoCutOut.Visible");
			menuGotoCutOut.Click += new EventHandler(menuGotoCutOut_Click);
			// 
			// menuEditCut
			// 
			menuEditCut.Enabled = (bool)resources.GetObject("menuEditCut.Enabled");
			menuEditCut.Index = 2;
			menuEditCut.Shortcut = (Shortcut)resources.GetObject("menuEditCut.Shortcut");
			menuEditCut.ShowShortcut = (bool)resources.GetObject("menuEditCut.ShowShortcut");
			menuEditCut.Text = resources.GetString("menuEditCut.Text");
			menuEditCut.Visible = (bool)resources.GetObject("menuEditCut.Visible");
			menuEditCut.Click += new EventHandler(menuEditCut_Click);
			// 
			// menuItem6
			// 
			menuItem6.Enabled = (bool)resources.GetObject("menuItem6.Enabled");
			menuItem6.Index = 3;
			menuItem6.Shortcut = (Shortcut)resources.GetObject("menuItem6.Shortcut");
			menuItem6.ShowShortcut = (bool)resources.GetObject("menuItem6.ShowShortcut");
			menuItem6.Text = resources.GetString("menuItem6.Text");
			menuItem6.Visible = (bool)resources.GetObject("menuItem6.Visible");
			// 
			// menuDeleteCut
			// 
			menuDeleteCut.Enabled = (bool)resources.GetObject("menuDeleteCut.Enabled");
			menuDeleteCut.Index = 4;
			menuDeleteCut.Shortcut = (Shortcut)resources.GetObject("menuDeleteCut.Shortcut");
			menuDeleteCut.ShowShortcut = (bool)resources.GetObject("menuDeleteCut.ShowShortcut");
			menuDeleteCut.Text = resources.GetString("menuDeleteCut.Text");
			menuDeleteCut.Visible = (bool)resources.GetObject("menuDeleteCut.Visible");
			menuDeleteCut.Click += new EventHandler(menuDeleteCut_Click);
			// 
			// butMoveCutDown
			// 
			butMoveCutDown.AccessibleDescription = resources.GetString("butMoveCutDown.AccessibleDescription");
			butMoveCutDown.AccessibleName = resources.GetString("butMoveCutDown.AccessibleName");
			butMoveCutDown.Anchor = (AnchorStyles)resources.GetObject("butMoveCutDown.Anchor");
			butMoveCutDown.BackgroundImage = (Image)resources.GetObject("butMoveCutDown.BackgroundImage");
			butMoveCutDown.Dock = (DockStyle)resources.GetObject("butMoveCutDown.Dock");
			butMoveCutDown.Enabled = (bool)resources.GetObject("butMoveCutDown.Enabled");
			butMoveCutDown.FlatStyle = (FlatStyle)resources.GetObject("butMoveCutDown.FlatStyle");
			butMoveCutDown.Font = (Font)resources.GetObject("butMoveCutDown.Font");
			butMoveCutDown.Image = (Image)resources.GetObject("butMoveCutDown.Image");
			butMoveCutDown.ImageAlign = (ContentAlignment)resources.GetObject("butMoveCutDown.ImageAlign");
			butMoveCutDown.ImageIndex = (int)resources.GetObject("butMoveCutDown.ImageIndex");
			butMoveCutDown.ImeMode = (ImeMode)resources.GetObject("butMoveCutDown.ImeMode");
			butMoveCutDown.Location = (Point)resources.GetObject("butMoveCutDown.Location");
			butMoveCutDown.Name = "butMoveCutDown";
			butMoveCutDown.RightToLeft = (RightToLeft)resources.GetObject("butMoveCutDown.RightToLeft");
			butMoveCutDown.Size = (Size)resources.GetObject("butMoveCutDown.Size");
			butMoveCutDown.TabIndex = (int)resources.GetObject("butMoveCutDown.TabIndex");
			butMoveCutDown.Text = resources.GetString("butMoveCutDown.Text");
			butMoveCutDown.TextAlign = (ContentAlignment)resources.GetObject("butMoveCutDown.TextAlign");
			butMoveCutDown.Visible = (bool)resources.GetObject("butMoveCutDown.Visible");
			butMoveCutDown.Click += new EventHandler(butMoveCutDown_Click);
			// 
			// butMoveCutUp
			// 
			butMoveCutUp.AccessibleDescription = resources.GetString("butMoveCutUp.AccessibleDescription");
			butMoveCutUp.AccessibleName = resources.GetString("butMoveCutUp.AccessibleName");
			butMoveCutUp.Anchor = (AnchorStyles)resources.GetObject("butMoveCutUp.Anchor");
			butMoveCutUp.BackgroundImage = (Image)resources.GetObject("butMoveCutUp.BackgroundImage");
			butMoveCutUp.Dock = (DockStyle)resources.GetObject("butMoveCutUp.Dock");
			butMoveCutUp.Enabled = (bool)resources.GetObject("butMoveCutUp.Enabled");
			butMoveCutUp.FlatStyle = (FlatStyle)resources.GetObject("butMoveCutUp.FlatStyle");
			butMoveCutUp.Font = (Font)resources.GetObject("butMoveCutUp.Font");
			butMoveCutUp.Image = (Image)resources.GetObject("butMoveCutUp.Image");
			butMoveCutUp.ImageAlign = (ContentAlignment)resources.GetObject("butMoveCutUp.ImageAlign");
			butMoveCutUp.ImageIndex = (int)resources.GetObject("butMoveCutUp.ImageIndex");
			butMoveCutUp.ImeMode = (ImeMode)resources.GetObject("butMoveCutUp.ImeMode");
			butMoveCutUp.Location = (Point)resources.GetObject("butMoveCutUp.Location");
			butMoveCutUp.Name = "butMoveCutUp";
			butMoveCutUp.RightToLeft = (RightToLeft)resources.GetObject("butMoveCutUp.RightToLeft");
			butMoveCutUp.Size = (Size)resources.GetObject("butMoveCutUp.Size");
			butMoveCutUp.TabIndex = (int)resources.GetObject("butMoveCutUp.TabIndex");
			butMoveCutUp.Text = resources.GetString("butMoveCutUp.Text");
			butMoveCutUp.TextAlign = (ContentAlignment)resources.GetObject("butMoveCutUp.TextAlign");
			butMoveCutUp.Visible = (bool)resources.GetObject("butMoveCutUp.Visible");
			butMoveCutUp.Click += new EventHandler(butMoveCutUp_Click);
			// 
			// mainMenu
			// 
			mainMenu.MenuItems.AddRange(new MenuItem[] {
				menuItem1,
				menuItem4,
				menuItem5,
				menuItem2});
			mainMenu.RightToLeft = (RightToLeft)resources.GetObject("mainMenu.RightToLeft");
			// 
			// menuItem1
			// 
			menuItem1.Enabled = (bool)resources.GetObject("menuItem1.Enabled");
			menuItem1.Index = 0;
			menuItem1.MenuItems.AddRange(new MenuItem[] {
				menuItemNew,
				menuItemOpen,
				menuItemSave,
				menuItemSaveAs,
				menuItem7,
				menuExit});
			menuItem1.Shortcut = (Shortcut)resources.GetObject("menuItem1.Shortcut");
			menuItem1.ShowShortcut = (bool)resources.GetObject("menuItem1.ShowShortcut");
			menuItem1.Text = resources.GetString("menuItem1.Text");
			menuItem1.Visible = (bool)resources.GetObject("menuItem1.Visible");
			// 
			// menuItemNew
			// 
			menuItemNew.Enabled = (bool)resources.GetObject("menuItemNew.Enabled");
			menuItemNew.Index = 0;
			menuItemNew.Shortcut = (Shortcut)resources.GetObject("menuItemNew.Shortcut");
			menuItemNew.ShowShortcut = (bool)resources.GetObject("menuItemNew.ShowShortcut");
			menuItemNew.Text = resources.GetString("menuItemNew.Text");
			menuItemNew.Visible = (bool)resources.GetObject("menuItemNew.Visible");
			menuItemNew.Click += new EventHandler(menuItemNew_Click);
			// 
			// menuItemOpen
			// 
			menuItemOpen.Enabled = (bool)resources.GetObject("menuItemOpen.Enabled");
			menuItemOpen.Index = 1;
			menuItemOpen.Shortcut = (Shortcut)resources.GetObject("menuItemOpen.Shortcut");
			menuItemOpen.ShowShortcut = (bool)resources.GetObject("menuItemOpen.ShowShortcut");
			menuItemOpen.Text = resources.GetString("menuItemOpen.Text");
			menuItemOpen.Visible = (bool)resources.GetObject("menuItemOpen.Visible");
			menuItemOpen.Click += new EventHandler(menuItemOpen_Click);
			// 
			// menuItemSave
			// 
			menuItemSave.Enabled = (bool)resources.GetObject("menuItemSave.Enabled");
			menuItemSave.Index = 2;
			menuItemSave.Shortcut = (Shortcut)resources.GetObject("menuItemSave.Shortcut");
			menuItemSave.ShowShortcut = (bool)resources.GetObject("menuItemSave.ShowShortcut");
			menuItemSave.Text = resources.GetString("menuItemSave.Text");
			menuItemSave.Visible = (bool)resources.GetObject("menuItemSave.Visible");
			menuItemSave.Click += new EventHandler(menuItemSave_Click);
			// 
			// menuItemSaveAs
			// 
			menuItemSaveAs.Enabled = (bool)resources.GetObject("menuItemSaveAs.Enabled");
			menuItemSaveAs.Index = 3;
			menuItemSaveAs.Shortcut = (Shortcut)resources.GetObject("menuItemSaveAs.Shortcut");
			menuItemSaveAs.ShowShortcut = (bool)resources.GetObject("menuItemSaveAs.ShowShortcut");
			menuItemSaveAs.Text = resources.GetString("menuItemSaveAs.Text");
			menuItemSaveAs.Visible = (bool)resources.GetObject("menuItemSaveAs.Visible");
			menuItemSaveAs.Click += new EventHandler(menuItemSaveAs_Click);
			// 
			// menuItem7
			// 
			menuItem7.Enabled = (bool)resources.GetObject("menuItem7.Enabled");
			menuItem7.Index = 4;
			menuItem7.Shortcut = (Shortcut)resources.GetObject("menuItem7.Shortcut");
			menuItem7.ShowShortcut = (bool)resources.GetObject("menuItem7.ShowShortcut");
			menuItem7.Text = resources.GetString("menuItem7.Text");
			menuItem7.Visible = (bool)resources.GetObject("menuItem7.Visible");
			// 
			// menuExit
			// 
			menuExit.Enabled = (bool)resources.GetObject("menuExit.Enabled");
			menuExit.Index = 5;
			menuExit.Shortcut = (Shortcut)resources.GetObject("menuExit.Shortcut");
			menuExit.ShowShortcut = (bool)resources.GetObject("menuExit.ShowShortcut");
			menuExit.Text = resources.GetString("menuExit.Text");
			menuExit.Visible = (bool)resources.GetObject("menuExit.Visible");
			menuExit.Click += new EventHandler(menuExit_Click);
			// 
			// menuItem4
			// 
			menuItem4.Enabled = (bool)resources.GetObject("menuItem4.Enabled");
			menuItem4.Index = 1;
			menuItem4.MenuItems.AddRange(new MenuItem[] {
				menuSaveFrame,
				menuItem3,
				menuSettings});
			menuItem4.Shortcut = (Shortcut)resources.GetObject("menuItem4.Shortcut");
			menuItem4.ShowShortcut = (bool)resources.GetObject("menuItem4.ShowShortcut");
			menuItem4.Text = resources.GetString("menuItem4.Text");
			menuItem4.Visible = (bool)resources.GetObject("menuItem4.Visible");
			// 
			// menuSaveFrame
			// 
			menuSaveFrame.Enabled = (bool)resources.GetObject("menuSaveFrame.Enabled");
			menuSaveFrame.Index = 0;
			menuSaveFrame.Shortcut = (Shortcut)resources.GetObject("menuSaveFrame.Shortcut");
			menuSaveFrame.ShowShortcut = (bool)resources.GetObject("menuSaveFrame.ShowShortcut");
			menuSaveFrame.Text = resources.GetString("menuSaveFrame.Text");
			menuSaveFrame.Visible = (bool)resources.GetObject("menuSaveFrame.Visible");
			menuSaveFrame.Click += new EventHandler(menuSaveFrame_Click);
			// 
			// menuItem3
			// 
			menuItem3.Enabled = (bool)resources.GetObject("menuItem3.Enabled");
			menuItem3.Index = 1;
			menuItem3.Shortcut = (Shortcut)resources.GetObject("menuItem3.Shortcut");
			menuItem3.ShowShortcut = (bool)resources.GetObject("menuItem3.ShowShortcut");
			menuItem3.Text = resources.GetString("menuItem3.Text");
			menuItem3.Visible = (bool)resources.GetObject("menuItem3.Visible");
			// 
			// menuSettings
			// 
			menuSettings.Enabled = (bool)resources.GetObject("menuSettings.Enabled");
			menuSettings.Index = 2;
			menuSettings.Shortcut = (Shortcut)resources.GetObject("menuSettings.Shortcut");
			menuSettings.ShowShortcut = (bool)resources.GetObject("menuSettings.ShowShortcut");
			menuSettings.Text = resources.GetString("menuSettings.Text");
			menuSettings.Visible = (bool)resources.GetObject("menuSettings.Visible");
			menuSettings.Click += new EventHandler(menuSettings_Click);
			// 
			// menuItem5
			// 
			menuItem5.Enabled = (bool)resources.GetObject("menuItem5.Enabled");
			menuItem5.Index = 2;
			menuItem5.MenuItems.AddRange(new MenuItem[] {
				lang_en,
				lang_de,
				lang_nl,
				lang_ru,
				lang_fr,
				lang_es});
			menuItem5.Shortcut = (Shortcut)resources.GetObject("menuItem5.Shortcut");
			menuItem5.ShowShortcut = (bool)resources.GetObject("menuItem5.ShowShortcut");
			menuItem5.Text = resources.GetString("menuItem5.Text");
			menuItem5.Visible = (bool)resources.GetObject("menuItem5.Visible");
			// 
			// lang_en
			// 
			lang_en.Checked = true;
			lang_en.Enabled = (bool)resources.GetObject("lang_en.Enabled");
			lang_en.Index = 0;
			lang_en.RadioCheck = true;
			lang_en.Shortcut = (Shortcut)resources.GetObject("lang_en.Shortcut");
			lang_en.ShowShortcut = (bool)resources.GetObject("lang_en.ShowShortcut");
			lang_en.Text = resources.GetString("lang_en.Text");
			lang_en.Visible = (bool)resources.GetObject("lang_en.Visible");
			lang_en.Click += new EventHandler(Language_Change);
			// 
			// lang_de
			// 
			lang_de.Enabled = (bool)resources.GetObject("lang_de.Enabled");
			lang_de.Index = 1;
			lang_de.RadioCheck = true;
			lang_de.Shortcut = (Shortcut)resources.GetObject("lang_de.Shortcut");
			lang_de.ShowShortcut = (bool)resources.GetObject("lang_de.ShowShortcut");
			lang_de.Text = resources.GetString("lang_de.Text");
			lang_de.Visible = (bool)resources.GetObject("lang_de.Visible");
			lang_de.Click += new EventHandler(Language_Change);
			// 
			// lang_nl
			// 
			lang_nl.Enabled = (bool)resources.GetObject("lang_nl.Enabled");
			lang_nl.Index = 2;
			lang_nl.RadioCheck = true;
			lang_nl.Shortcut = (Shortcut)resources.GetObject("lang_nl.Shortcut");
			lang_nl.ShowShortcut = (bool)resources.GetObject("lang_nl.ShowShortcut");
			lang_nl.Text = resources.GetString("lang_nl.Text");
			lang_nl.Visible = (bool)resources.GetObject("lang_nl.Visible");
			lang_nl.Click += new EventHandler(Language_Change);
			// 
			// lang_ru
			// 
			lang_ru.Enabled = (bool)resources.GetObject("lang_ru.Enabled");
			lang_ru.Index = 3;
			lang_ru.RadioCheck = true;
			lang_ru.Shortcut = (Shortcut)resources.GetObject("lang_ru.Shortcut");
			lang_ru.ShowShortcut = (bool)resources.GetObject("lang_ru.ShowShortcut");
			lang_ru.Text = resources.GetString("lang_ru.Text");
			lang_ru.Visible = (bool)resources.GetObject("lang_ru.Visible");
			lang_ru.Click += new EventHandler(Language_Change);
			// 
			// lang_fr
			// 
			lang_fr.Enabled = (bool)resources.GetObject("lang_fr.Enabled");
			lang_fr.Index = 4;
			lang_fr.RadioCheck = true;
			lang_fr.Shortcut = (Shortcut)resources.GetObject("lang_fr.Shortcut");
			lang_fr.ShowShortcut = (bool)resources.GetObject("lang_fr.ShowShortcut");
			lang_fr.Text = resources.GetString("lang_fr.Text");
			lang_fr.Visible = (bool)resources.GetObject("lang_fr.Visible");
			lang_fr.Click += new EventHandler(Language_Change);
			// 
			// lang_es
			// 
			lang_es.Enabled = (bool)resources.GetObject("lang_es.Enabled");
			lang_es.Index = 5;
			lang_es.RadioCheck = true;
			lang_es.Shortcut = (Shortcut)resources.GetObject("lang_es.Shortcut");
			lang_es.ShowShortcut = (bool)resources.GetObject("lang_es.ShowShortcut");
			lang_es.Text = resources.GetString("lang_es.Text");
			lang_es.Visible = (bool)resources.GetObject("lang_es.Visible");
			lang_es.Click += new EventHandler(Language_Change);
			// 
			// menuItem2
			// 
			menuItem2.Enabled = (bool)resources.GetObject("menuItem2.Enabled");
			menuItem2.Index = 3;
			menuItem2.MenuItems.AddRange(new MenuItem[] {
				menuAbout});
			menuItem2.Shortcut = (Shortcut)resources.GetObject("menuItem2.Shortcut");
			menuItem2.ShowShortcut = (bool)resources.GetObject("menuItem2.ShowShortcut");
			menuItem2.Text = resources.GetString("menuItem2.Text");
			menuItem2.Visible = (bool)resources.GetObject("menuItem2.Visible");
			// 
			// menuAbout
			// 
			menuAbout.Enabled = (bool)resources.GetObject("menuAbout.Enabled");
			menuAbout.Index = 0;
			menuAbout.Shortcut = (Shortcut)resources.GetObject("menuAbout.Shortcut");
			menuAbout.ShowShortcut = (bool)resources.GetObject("menuAbout.ShowShortcut");
			menuAbout.Text = resources.GetString("menuAbout.Text");
			menuAbout.Visible = (bool)resources.GetObject("menuAbout.Visible");
			menuAbout.Click += new EventHandler(menuAbout_Click);
			// 
			// butPlayBack
			// 
			butPlayBack.AccessibleDescription = resources.GetString("butPlayBack.AccessibleDescription");
			butPlayBack.AccessibleName = resources.GetString("butPlayBack.AccessibleName");
			butPlayBack.Anchor = (AnchorStyles)resources.GetObject("butPlayBack.Anchor");
			butPlayBack.BackgroundImage = (Image)resources.GetObject("butPlayBack.BackgroundImage");
			butPlayBack.Dock = (DockStyle)resources.GetObject("butPlayBack.Dock");
			butPlayBack.Enabled = (bool)resources.GetObject("butPlayBack.Enabled");
			butPlayBack.FlatStyle = (FlatStyle)resources.GetObject("butPlayBack.FlatStyle");
			butPlayBack.Font = (Font)resources.GetObject("butPlayBack.Font");
			butPlayBack.Image = (Image)resources.GetObject("butPlayBack.Image");
			butPlayBack.ImageAlign = (ContentAlignment)resources.GetObject("butPlayBack.ImageAlign");
			butPlayBack.ImageIndex = (int)resources.GetObject("butPlayBack.ImageIndex");
			butPlayBack.ImeMode = (ImeMode)resources.GetObject("butPlayBack.ImeMode");
			butPlayBack.Location = (Point)resources.GetObject("butPlayBack.Location");
			butPlayBack.Name = "butPlayBack";
			butPlayBack.RightToLeft = (RightToLeft)resources.GetObject("butPlayBack.RightToLeft");
			butPlayBack.Size = (Size)resources.GetObject("butPlayBack.Size");
			butPlayBack.TabIndex = (int)resources.GetObject("butPlayBack.TabIndex");
			butPlayBack.Text = resources.GetString("butPlayBack.Text");
			butPlayBack.TextAlign = (ContentAlignment)resources.GetObject("butPlayBack.TextAlign");
			butPlayBack.Visible = (bool)resources.GetObject("butPlayBack.Visible");
			butPlayBack.Click += new EventHandler(butPlayBack_Click);
			// 
			// openVideoDialog
			// 
			openVideoDialog.Filter = (string)appSettings.GetValue("openVideoDialog.Filter", typeof(string));
			openVideoDialog.Title = resources.GetString("openVideoDialog.Title");
			// 
			// openAudioDialog
			// 
			openAudioDialog.Filter = (string)appSettings.GetValue("openAudioDialog.Filter", typeof(string));
			openAudioDialog.Title = resources.GetString("openAudioDialog.Title");
			// 
			// saveResultDialog
			// 
			saveResultDialog.DefaultExt = "mpv";
			saveResultDialog.Filter = (string)appSettings.GetValue("saveResultDialog.Filter", typeof(string));
			saveResultDialog.Title = resources.GetString("saveResultDialog.Title");
			// 
			// openProjectDialog
			// 
			openProjectDialog.Filter = (string)appSettings.GetValue("ProjectDialog.Filter", typeof(string));
			openProjectDialog.Title = resources.GetString("openProjectDialog.Title");
			// 
			// saveProjectDialog
			// 
			saveProjectDialog.Filter = (string)appSettings.GetValue("ProjectDialog.Filter", typeof(string));
			saveProjectDialog.Title = resources.GetString("saveProjectDialog.Title");
			// 
			// StatusCutLength
			// 
			StatusCutLength.AccessibleDescription = resources.GetString("StatusCutLength.AccessibleDescription");
			StatusCutLength.AccessibleName = resources.GetString("StatusCutLength.AccessibleName");
			StatusCutLength.Anchor = (AnchorStyles)resources.GetObject("StatusCutLength.Anchor");
			StatusCutLength.AutoSize = (bool)resources.GetObject("StatusCutLength.AutoSize");
			StatusCutLength.Dock = (DockStyle)resources.GetObject("StatusCutLength.Dock");
			StatusCutLength.Enabled = (bool)resources.GetObject("StatusCutLength.Enabled");
			StatusCutLength.Font = (Font)resources.GetObject("StatusCutLength.Font");
			StatusCutLength.Image = (Image)resources.GetObject("StatusCutLength.Image");
			StatusCutLength.ImageAlign = (ContentAlignment)resources.GetObject("StatusCutLength.ImageAlign");
			StatusCutLength.ImageIndex = (int)resources.GetObject("StatusCutLength.ImageIndex");
			StatusCutLength.ImeMode = (ImeMode)resources.GetObject("StatusCutLength.ImeMode");
			StatusCutLength.Location = (Point)resources.GetObject("StatusCutLength.Location");
			StatusCutLength.Name = "StatusCutLength";
			StatusCutLength.RightToLeft = (RightToLeft)resources.GetObject("StatusCutLength.RightToLeft");
			StatusCutLength.Size = (Size)resources.GetObject("StatusCutLength.Size");
			StatusCutLength.TabIndex = (int)resources.GetObject("StatusCutLength.TabIndex");
			StatusCutLength.Text = resources.GetString("StatusCutLength.Text");
			StatusCutLength.TextAlign = (ContentAlignment)resources.GetObject("StatusCutLength.TextAlign");
			StatusCutLength.Visible = (bool)resources.GetObject("StatusCutLength.Visible");
			// 
			// label1
			// 
			label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			label1.AccessibleName = resources.GetString("label1.AccessibleName");
			label1.Anchor = (AnchorStyles)resources.GetObject("label1.Anchor");
			label1.AutoSize = (bool)resources.GetObject("label1.AutoSize");
			label1.Dock = (DockStyle)resources.GetObject("label1.Dock");
			label1.Enabled = (bool)resources.GetObject("label1.Enabled");
			label1.Font = (Font)resources.GetObject("label1.Font");
			label1.Image = (Image)resources.GetObject("label1.Image");
			label1.ImageAlign = (ContentAlignment)resources.GetObject("label1.ImageAlign");
			label1.ImageIndex = (int)resources.GetObject("label1.ImageIndex");
			label1.ImeMode = (ImeMode)resources.GetObject("label1.ImeMode");
			label1.Location = (Point)resources.GetObject("label1.Location");
			label1.Name = "label1";
			label1.RightToLeft = (RightToLeft)resources.GetObject("label1.RightToLeft");
			label1.Size = (Size)resources.GetObject("label1.Size");
			label1.TabIndex = (int)resources.GetObject("label1.TabIndex");
			label1.Text = resources.GetString("label1.Text");
			label1.TextAlign = (ContentAlignment)resources.GetObject("label1.TextAlign");
			label1.Visible = (bool)resources.GetObject("label1.Visible");
			// 
			// butCutAudioOnly
			// 
			butCutAudioOnly.AccessibleDescription = resources.GetString("butCutAudioOnly.AccessibleDescription");
			butCutAudioOnly.AccessibleName = resources.GetString("butCutAudioOnly.AccessibleName");
			butCutAudioOnly.Anchor = (AnchorStyles)resources.GetObject("butCutAudioOnly.Anchor");
			butCutAudioOnly.BackgroundImage = (Image)resources.GetObject("butCutAudioOnly.BackgroundImage");
			butCutAudioOnly.Dock = (DockStyle)resources.GetObject("butCutAudioOnly.Dock");
			butCutAudioOnly.Enabled = (bool)resources.GetObject("butCutAudioOnly.Enabled");
			butCutAudioOnly.FlatStyle = (FlatStyle)resources.GetObject("butCutAudioOnly.FlatStyle");
			butCutAudioOnly.Font = (Font)resources.GetObject("butCutAudioOnly.Font");
			butCutAudioOnly.Image = (Image)resources.GetObject("butCutAudioOnly.Image");
			butCutAudioOnly.ImageAlign = (ContentAlignment)resources.GetObject("butCutAudioOnly.ImageAlign");
			butCutAudioOnly.ImageIndex = (int)resources.GetObject("butCutAudioOnly.ImageIndex");
			butCutAudioOnly.ImeMode = (ImeMode)resources.GetObject("butCutAudioOnly.ImeMode");
			butCutAudioOnly.Location = (Point)resources.GetObject("butCutAudioOnly.Location");
			butCutAudioOnly.Name = "butCutAudioOnly";
			butCutAudioOnly.RightToLeft = (RightToLeft)resources.GetObject("butCutAudioOnly.RightToLeft");
			butCutAudioOnly.Size = (Size)resources.GetObject("butCutAudioOnly.Size");
			butCutAudioOnly.TabIndex = (int)resources.GetObject("butCutAudioOnly.TabIndex");
			butCutAudioOnly.Text = resources.GetString("butCutAudioOnly.Text");
			butCutAudioOnly.TextAlign = (ContentAlignment)resources.GetObject("butCutAudioOnly.TextAlign");
			butCutAudioOnly.Visible = (bool)resources.GetObject("butCutAudioOnly.Visible");
			butCutAudioOnly.Click += new EventHandler(butCutAudioOnly_Click);
			// 
			// saveResultAudioDialog
			// 
			saveResultAudioDialog.DefaultExt = "mp2";
			saveResultAudioDialog.Filter = (string)appSettings.GetValue("openAudioDialog.Filter", typeof(string));
			saveResultAudioDialog.Title = resources.GetString("saveResultAudioDialog.Title");
			// 
			// saveFrameDialog
			// 
			saveFrameDialog.Filter = (string)appSettings.GetValue("saveFrameDialog.Filter", typeof(string));
			saveFrameDialog.Title = resources.GetString("saveFrameDialog.Title");
			// 
			// playTimer
			// 
			playTimer.SynchronizingObject = this;
			playTimer.Elapsed += new System.Timers.ElapsedEventHandler(playTimer_Elapsed);
			// 
			// groupBox1
			// 
			groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			groupBox1.Anchor = (AnchorStyles)resources.GetObject("groupBox1.Anchor");
			groupBox1.BackgroundImage = (Image)resources.GetObject("groupBox1.BackgroundImage");
			groupBox1.Controls.Add(butOpenVideo);
			groupBox1.Controls.Add(lblVideoFileName);
			groupBox1.Controls.Add(label8);
			groupBox1.Controls.Add(lblVideoLength);
			groupBox1.Controls.Add(label21);
			groupBox1.Controls.Add(lblResolution);
			groupBox1.Controls.Add(label10);
			groupBox1.Controls.Add(lblRatio);
			groupBox1.Controls.Add(label11);
			groupBox1.Controls.Add(lblFrameRate);
			groupBox1.Controls.Add(label12);
			groupBox1.Controls.Add(lblBitrate);
			groupBox1.Controls.Add(label13);
			groupBox1.Controls.Add(lblVBVBuffer);
			groupBox1.Controls.Add(label14);
			groupBox1.Dock = (DockStyle)resources.GetObject("groupBox1.Dock");
			groupBox1.Enabled = (bool)resources.GetObject("groupBox1.Enabled");
			groupBox1.Font = (Font)resources.GetObject("groupBox1.Font");
			groupBox1.ImeMode = (ImeMode)resources.GetObject("groupBox1.ImeMode");
			groupBox1.Location = (Point)resources.GetObject("groupBox1.Location");
			groupBox1.Name = "groupBox1";
			groupBox1.RightToLeft = (RightToLeft)resources.GetObject("groupBox1.RightToLeft");
			groupBox1.Size = (Size)resources.GetObject("groupBox1.Size");
			groupBox1.TabIndex = (int)resources.GetObject("groupBox1.TabIndex");
			groupBox1.TabStop = false;
			groupBox1.Text = resources.GetString("groupBox1.Text");
			groupBox1.Visible = (bool)resources.GetObject("groupBox1.Visible");
			// 
			// listViewAudioStream
			// 
			listViewAudioStream.AccessibleDescription = resources.GetString("listViewAudioStream.AccessibleDescription");
			listViewAudioStream.AccessibleName = resources.GetString("listViewAudioStream.AccessibleName");
			listViewAudioStream.Alignment = (ListViewAlignment)resources.GetObject("listViewAudioStream.Alignment");
			listViewAudioStream.Anchor = (AnchorStyles)resources.GetObject("listViewAudioStream.Anchor");
			listViewAudioStream.BackgroundImage = (Image)resources.GetObject("listViewAudioStream.BackgroundImage");
			listViewAudioStream.Columns.AddRange(new ColumnHeader[] {
				columnHeader1,
				columnHeader2,
				columnHeader3,
				columnHeader4,
				columnHeader5,
				columnHeader6,
				columnHeader10});
			listViewAudioStream.ContextMenu = cmAudio;
			listViewAudioStream.Dock = (DockStyle)resources.GetObject("listViewAudioStream.Dock");
			listViewAudioStream.Enabled = (bool)resources.GetObject("listViewAudioStream.Enabled");
			listViewAudioStream.Font = (Font)resources.GetObject("listViewAudioStream.Font");
			listViewAudioStream.FullRowSelect = true;
			listViewAudioStream.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			listViewAudioStream.HideSelection = false;
			listViewAudioStream.ImeMode = (ImeMode)resources.GetObject("listViewAudioStream.ImeMode");
			listViewAudioStream.LabelWrap = (bool)resources.GetObject("listViewAudioStream.LabelWrap");
			listViewAudioStream.Location = (Point)resources.GetObject("listViewAudioStream.Location");
			listViewAudioStream.MultiSelect = false;
			listViewAudioStream.Name = "listViewAudioStream";
			listViewAudioStream.RightToLeft = (RightToLeft)resources.GetObject("listViewAudioStream.RightToLeft");
			listViewAudioStream.Size = (Size)resources.GetObject("listViewAudioStream.Size");
			listViewAudioStream.TabIndex = (int)resources.GetObject("listViewAudioStream.TabIndex");
			listViewAudioStream.Text = resources.GetString("listViewAudioStream.Text");
			listViewAudioStream.View = View.Details;
			listViewAudioStream.Visible = (bool)resources.GetObject("listViewAudioStream.Visible");
			listViewAudioStream.KeyDown += new KeyEventHandler(listViewAudioStream_KeyDown);
			// 
			// columnHeader1
			// 
			columnHeader1.Text = resources.GetString("columnHeader1.Text");
			columnHeader1.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader1.TextAlign");
			columnHeader1.Width = (int)resources.GetObject("columnHeader1.Width");
			// 
			// columnHeader2
			// 
			columnHeader2.Text = resources.GetString("columnHeader2.Text");
			columnHeader2.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader2.TextAlign");
			columnHeader2.Width = (int)resources.GetObject("columnHeader2.Width");
			// 
			// columnHeader3
			// 
			columnHeader3.Text = resources.GetString("columnHeader3.Text");
			columnHeader3.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader3.TextAlign");
			columnHeader3.Width = (int)resources.GetObject("columnHeader3.Width");
			// 
			// columnHeader4
			// 
			columnHeader4.Text = resources.GetString("columnHeader4.Text");
			columnHeader4.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader4.TextAlign");
			columnHeader4.Width = (int)resources.GetObject("columnHeader4.Width");
			// 
			// columnHeader5
			// 
			columnHeader5.Text = resources.GetString("columnHeader5.Text");
			columnHeader5.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader5.TextAlign");
			columnHeader5.Width = (int)resources.GetObject("columnHeader5.Width");
			// 
			// columnHeader6
			// 
			columnHeader6.Text = resources.GetString("columnHeader6.Text");
			columnHeader6.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader6.TextAlign");
			columnHeader6.Width = (int)resources.GetObject("columnHeader6.Width");
			// 
			// columnHeader10
			// 
			columnHeader10.Text = resources.GetString("columnHeader10.Text");
			columnHeader10.TextAlign = (HorizontalAlignment)resources.GetObject("columnHeader10.TextAlign");
			columnHeader10.Width = (int)resources.GetObject("columnHeader10.Width");
			// 
			// cmAudio
			// 
			cmAudio.MenuItems.AddRange(new MenuItem[] {
				menuAdjustDelay,
				menuItem9,
				menuRemoveAudio});
			cmAudio.RightToLeft = (RightToLeft)resources.GetObject("cmAudio.RightToLeft");
			cmAudio.Popup += new EventHandler(cmAudio_Popup);
			// 
			// menuAdjustDelay
			// 
			menuAdjustDelay.Enabled = (bool)resources.GetObject("menuAdjustDelay.Enabled");
			menuAdjustDelay.Index = 0;
			menuAdjustDelay.Shortcut = (Shortcut)resources.GetObject("menuAdjustDelay.Shortcut");
			menuAdjustDelay.ShowShortcut = (bool)resources.GetObject("menuAdjustDelay.ShowShortcut");
			menuAdjustDelay.Text = resources.GetString("menuAdjustDelay.Text");
			menuAdjustDelay.Visible = (bool)resources.GetObject("menuAdjustDelay.Visible");
			menuAdjustDelay.Click += new EventHandler(menuAdjustDelay_Click);
			// 
			// menuItem9
			// 
			menuItem9.Enabled = (bool)resources.GetObject("menuItem9.Enabled");
			menuItem9.Index = 1;
			menuItem9.Shortcut = (Shortcut)resources.GetObject("menuItem9.Shortcut");
			menuItem9.ShowShortcut = (bool)resources.GetObject("menuItem9.ShowShortcut");
			menuItem9.Text = resources.GetString("menuItem9.Text");
			menuItem9.Visible = (bool)resources.GetObject("menuItem9.Visible");
			// 
			// menuRemoveAudio
			// 
			menuRemoveAudio.Enabled = (bool)resources.GetObject("menuRemoveAudio.Enabled");
			menuRemoveAudio.Index = 2;
			menuRemoveAudio.Shortcut = (Shortcut)resources.GetObject("menuRemoveAudio.Shortcut");
			menuRemoveAudio.ShowShortcut = (bool)resources.GetObject("menuRemoveAudio.ShowShortcut");
			menuRemoveAudio.Text = resources.GetString("menuRemoveAudio.Text");
			menuRemoveAudio.Visible = (bool)resources.GetObject("menuRemoveAudio.Visible");
			menuRemoveAudio.Click += new EventHandler(menuRemoveAudio_Click);
			// 
			// butOpenAudio
			// 
			butOpenAudio.AccessibleDescription = resources.GetString("butOpenAudio.AccessibleDescription");
			butOpenAudio.AccessibleName = resources.GetString("butOpenAudio.AccessibleName");
			butOpenAudio.Anchor = (AnchorStyles)resources.GetObject("butOpenAudio.Anchor");
			butOpenAudio.BackgroundImage = (Image)resources.GetObject("butOpenAudio.BackgroundImage");
			butOpenAudio.Dock = (DockStyle)resources.GetObject("butOpenAudio.Dock");
			butOpenAudio.Enabled = (bool)resources.GetObject("butOpenAudio.Enabled");
			butOpenAudio.FlatStyle = (FlatStyle)resources.GetObject("butOpenAudio.FlatStyle");
			butOpenAudio.Font = (Font)resources.GetObject("butOpenAudio.Font");
			butOpenAudio.Image = (Image)resources.GetObject("butOpenAudio.Image");
			butOpenAudio.ImageAlign = (ContentAlignment)resources.GetObject("butOpenAudio.ImageAlign");
			butOpenAudio.ImageIndex = (int)resources.GetObject("butOpenAudio.ImageIndex");
			butOpenAudio.ImeMode = (ImeMode)resources.GetObject("butOpenAudio.ImeMode");
			butOpenAudio.Location = (Point)resources.GetObject("butOpenAudio.Location");
			butOpenAudio.Name = "butOpenAudio";
			butOpenAudio.RightToLeft = (RightToLeft)resources.GetObject("butOpenAudio.RightToLeft");
			butOpenAudio.Size = (Size)resources.GetObject("butOpenAudio.Size");
			butOpenAudio.TabIndex = (int)resources.GetObject("butOpenAudio.TabIndex");
			butOpenAudio.Text = resources.GetString("butOpenAudio.Text");
			butOpenAudio.TextAlign = (ContentAlignment)resources.GetObject("butOpenAudio.TextAlign");
			butOpenAudio.Visible = (bool)resources.GetObject("butOpenAudio.Visible");
			butOpenAudio.Click += new EventHandler(butOpenAudio_Click);
			// 
			// groupBox5
			// 
			groupBox5.AccessibleDescription = resources.GetString("groupBox5.AccessibleDescription");
			groupBox5.AccessibleName = resources.GetString("groupBox5.AccessibleName");
			groupBox5.Anchor = (AnchorStyles)resources.GetObject("groupBox5.Anchor");
			groupBox5.BackgroundImage = (Image)resources.GetObject("groupBox5.BackgroundImage");
			groupBox5.Controls.Add(butMoveAudioDown);
			groupBox5.Controls.Add(listViewAudioStream);
			groupBox5.Controls.Add(butOpenAudio);
			groupBox5.Controls.Add(butMoveAudioUp);
			groupBox5.Dock = (DockStyle)resources.GetObject("groupBox5.Dock");
			groupBox5.Enabled = (bool)resources.GetObject("groupBox5.Enabled");
			groupBox5.Font = (Font)resources.GetObject("groupBox5.Font");
			groupBox5.ImeMode = (ImeMode)resources.GetObject("groupBox5.ImeMode");
			groupBox5.Location = (Point)resources.GetObject("groupBox5.Location");
			groupBox5.Name = "groupBox5";
			groupBox5.RightToLeft = (RightToLeft)resources.GetObject("groupBox5.RightToLeft");
			groupBox5.Size = (Size)resources.GetObject("groupBox5.Size");
			groupBox5.TabIndex = (int)resources.GetObject("groupBox5.TabIndex");
			groupBox5.TabStop = false;
			groupBox5.Text = resources.GetString("groupBox5.Text");
			groupBox5.Visible = (bool)resources.GetObject("groupBox5.Visible");
			// 
			// butMoveAudioDown
			// 
			butMoveAudioDown.AccessibleDescription = resources.GetString("butMoveAudioDown.AccessibleDescription");
			butMoveAudioDown.AccessibleName = resources.GetString("butMoveAudioDown.AccessibleName");
			butMoveAudioDown.Anchor = (AnchorStyles)resources.GetObject("butMoveAudioDown.Anchor");
			butMoveAudioDown.BackgroundImage = (Image)resources.GetObject("butMoveAudioDown.BackgroundImage");
			butMoveAudioDown.Dock = (DockStyle)resources.GetObject("butMoveAudioDown.Dock");
			butMoveAudioDown.Enabled = (bool)resources.GetObject("butMoveAudioDown.Enabled");
			butMoveAudioDown.FlatStyle = (FlatStyle)resources.GetObject("butMoveAudioDown.FlatStyle");
			butMoveAudioDown.Font = (Font)resources.GetObject("butMoveAudioDown.Font");
			butMoveAudioDown.Image = (Image)resources.GetObject("butMoveAudioDown.Image");
			butMoveAudioDown.ImageAlign = (ContentAlignment)resources.GetObject("butMoveAudioDown.ImageAlign");
			butMoveAudioDown.ImageIndex = (int)resources.GetObject("butMoveAudioDown.ImageIndex");
			butMoveAudioDown.ImeMode = (ImeMode)resources.GetObject("butMoveAudioDown.ImeMode");
			butMoveAudioDown.Location = (Point)resources.GetObject("butMoveAudioDown.Location");
			butMoveAudioDown.Name = "butMoveAudioDown";
			butMoveAudioDown.RightToLeft = (RightToLeft)resources.GetObject("butMoveAudioDown.RightToLeft");
			butMoveAudioDown.Size = (Size)resources.GetObject("butMoveAudioDown.Size");
			butMoveAudioDown.TabIndex = (int)resources.GetObject("butMoveAudioDown.TabIndex");
			butMoveAudioDown.Text = resources.GetString("butMoveAudioDown.Text");
			butMoveAudioDown.TextAlign = (ContentAlignment)resources.GetObject("butMoveAudioDown.TextAlign");
			butMoveAudioDown.Visible = (bool)resources.GetObject("butMoveAudioDown.Visible");
			butMoveAudioDown.Click += new EventHandler(butMoveAudioDown_Click);
			// 
			// butMoveAudioUp
			// 
			butMoveAudioUp.AccessibleDescription = resources.GetString("butMoveAudioUp.AccessibleDescription");
			butMoveAudioUp.AccessibleName = resources.GetString("butMoveAudioUp.AccessibleName");
			butMoveAudioUp.Anchor = (AnchorStyles)resources.GetObject("butMoveAudioUp.Anchor");
			butMoveAudioUp.BackgroundImage = (Image)resources.GetObject("butMoveAudioUp.BackgroundImage");
			butMoveAudioUp.Dock = (DockStyle)resources.GetObject("butMoveAudioUp.Dock");
			butMoveAudioUp.Enabled = (bool)resources.GetObject("butMoveAudioUp.Enabled");
			butMoveAudioUp.FlatStyle = (FlatStyle)resources.GetObject("butMoveAudioUp.FlatStyle");
			butMoveAudioUp.Font = (Font)resources.GetObject("butMoveAudioUp.Font");
			butMoveAudioUp.Image = (Image)resources.GetObject("butMoveAudioUp.Image");
			butMoveAudioUp.ImageAlign = (ContentAlignment)resources.GetObject("butMoveAudioUp.ImageAlign");
			butMoveAudioUp.ImageIndex = (int)resources.GetObject("butMoveAudioUp.ImageIndex");
			butMoveAudioUp.ImeMode = (ImeMode)resources.GetObject("butMoveAudioUp.ImeMode");
			butMoveAudioUp.Location = (Point)resources.GetObject("butMoveAudioUp.Location");
			butMoveAudioUp.Name = "butMoveAudioUp";
			butMoveAudioUp.RightToLeft = (RightToLeft)resources.GetObject("butMoveAudioUp.RightToLeft");
			butMoveAudioUp.Size = (Size)resources.GetObject("butMoveAudioUp.Size");
			butMoveAudioUp.TabIndex = (int)resources.GetObject("butMoveAudioUp.TabIndex");
			butMoveAudioUp.Text = resources.GetString("butMoveAudioUp.Text");
			butMoveAudioUp.TextAlign = (ContentAlignment)resources.GetObject("butMoveAudioUp.TextAlign");
			butMoveAudioUp.Visible = (bool)resources.GetObject("butMoveAudioUp.Visible");
			butMoveAudioUp.Click += new EventHandler(butMoveAudioUp_Click);
			// 
			// displayTimer
			// 
			displayTimer.Enabled = true;
			displayTimer.SynchronizingObject = this;
			displayTimer.Elapsed += new System.Timers.ElapsedEventHandler(displayTimer_Elapsed);
			// 
			// checkUseMuxing
			// 
			checkUseMuxing.AccessibleDescription = resources.GetString("checkUseMuxing.AccessibleDescription");
			checkUseMuxing.AccessibleName = resources.GetString("checkUseMuxing.AccessibleName");
			checkUseMuxing.Anchor = (AnchorStyles)resources.GetObject("checkUseMuxing.Anchor");
			checkUseMuxing.Appearance = (Appearance)resources.GetObject("checkUseMuxing.Appearance");
			checkUseMuxing.BackgroundImage = (Image)resources.GetObject("checkUseMuxing.BackgroundImage");
			checkUseMuxing.CheckAlign = (ContentAlignment)resources.GetObject("checkUseMuxing.CheckAlign");
			checkUseMuxing.Dock = (DockStyle)resources.GetObject("checkUseMuxing.Dock");
			checkUseMuxing.Enabled = (bool)resources.GetObject("checkUseMuxing.Enabled");
			checkUseMuxing.FlatStyle = (FlatStyle)resources.GetObject("checkUseMuxing.FlatStyle");
			checkUseMuxing.Font = (Font)resources.GetObject("checkUseMuxing.Font");
			checkUseMuxing.Image = (Image)resources.GetObject("checkUseMuxing.Image");
			checkUseMuxing.ImageAlign = (ContentAlignment)resources.GetObject("checkUseMuxing.ImageAlign");
			checkUseMuxing.ImageIndex = (int)resources.GetObject("checkUseMuxing.ImageIndex");
			checkUseMuxing.ImeMode = (ImeMode)resources.GetObject("checkUseMuxing.ImeMode");
			checkUseMuxing.Location = (Point)resources.GetObject("checkUseMuxing.Location");
			checkUseMuxing.Name = "checkUseMuxing";
			checkUseMuxing.RightToLeft = (RightToLeft)resources.GetObject("checkUseMuxing.RightToLeft");
			checkUseMuxing.Size = (Size)resources.GetObject("checkUseMuxing.Size");
			checkUseMuxing.TabIndex = (int)resources.GetObject("checkUseMuxing.TabIndex");
			checkUseMuxing.Text = resources.GetString("checkUseMuxing.Text");
			checkUseMuxing.TextAlign = (ContentAlignment)resources.GetObject("checkUseMuxing.TextAlign");
			checkUseMuxing.Visible = (bool)resources.GetObject("checkUseMuxing.Visible");
			checkUseMuxing.CheckedChanged += new EventHandler(checkUseMuxing_CheckedChanged);
			// 
			// App
			// 
			AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			AccessibleName = resources.GetString("$this.AccessibleName");
			AllowDrop = true;
			AutoScaleBaseSize = (Size)resources.GetObject("$this.AutoScaleBaseSize");
			AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
			AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
			AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
			BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			ClientSize = (Size)resources.GetObject("$this.ClientSize");
			Controls.Add(checkUseMuxing);
			Controls.Add(groupBox5);
			Controls.Add(groupBox1);
			Controls.Add(butCutAudioOnly);
			Controls.Add(label1);
			Controls.Add(StatusCutLength);
			Controls.Add(butPlayBack);
			Controls.Add(butMoveCutUp);
			Controls.Add(butMoveCutDown);
			Controls.Add(lwCutList);
			Controls.Add(groupBox4);
			Controls.Add(groupBox3);
			Controls.Add(groupBox2);
			Controls.Add(butCut);
			Controls.Add(VideoScroller);
			Enabled = (bool)resources.GetObject("$this.Enabled");
			Font = (Font)resources.GetObject("$this.Font");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
			KeyPreview = true;
			Location = (Point)resources.GetObject("$this.Location");
			MaximizeBox = false;
			MaximumSize = (Size)resources.GetObject("$this.MaximumSize");
			Menu = mainMenu;
			MinimumSize = (Size)resources.GetObject("$this.MinimumSize");
			Name = "App";
			RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
			StartPosition = (FormStartPosition)resources.GetObject("$this.StartPosition");
			Text = (string)appSettings.GetValue("Version.Text", typeof(string));
			KeyDown += new KeyEventHandler(App_KeyDown);
			Closing += new CancelEventHandler(App_Closing);
			Load += new EventHandler(App_Load);
			DragOver += new DragEventHandler(App_DragOver);
			DragDrop += new DragEventHandler(App_DragDrop);
			Activated += new EventHandler(App_Activated);
			Deactivate += new EventHandler(App_Deactivate);
			groupBox2.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox4.ResumeLayout(false);
			((ISupportInitialize)playTimer).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox5.ResumeLayout(false);
			((ISupportInitialize)displayTimer).EndInit();
			ResumeLayout(false);
		}
		#endregion initialisation		
	}
}
