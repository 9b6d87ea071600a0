/*
 * Previews cut sections in a dialog. The caller fills VideoFiles, AudioFiles and the margin and
 * cut flags before showing the form. Load turns them into one cut-list entry per video file, and
 * Play builds DirectShowPlayer instances for the selected entry: a video player drawing into
 * panelVideo and, optionally, a windowless player for the chosen audio track. Release frees both
 * players before each play, on Stop, on closing and on disposal, and Videostream_StopPlay restores
 * the buttons when playback ends, is stopped or fails.
 */
namespace GUI
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;
	using StringResources;
	using System.Configuration;
	using Configuration = global::Configuration;
	using System.Collections;

	/// <summary>
	/// Dialog for preview the cutted sections.
	/// </summary>
	public class PlayBack : GUIBaseForm
	{

		#region Properties

		/// <summary>
		/// Gets the list of video files.
		/// </summary>
		/// <value>A StringCollection of video files.</value>
		public StringCollection VideoFiles  = new StringCollection(); 

		/// <summary>
		/// Gets the list of audio files.
		/// </summary>
		/// <value>A ArrayList which contains a list of StringCollection with audio files.</value>
		public ArrayList AudioFiles = new ArrayList();

		/// <summary>
		/// Gets the media type for the video files.
		/// </summary>
		/// <value>A FilterMediaType.</value>
		public Configuration.FilterMediaType VideoFilesType = Configuration.FilterMediaType.StreamFilter;

		/// <summary>
		/// Media types for audio tracks, indexed by track number (the comboAudios selection) rather
		/// than by cut; each element is cast to Configuration.FilterMediaType when a track is
		/// played.
		/// </summary>
		public ArrayList AudioFilesTypes = new ArrayList();

		/// <summary>
		/// If the cut should start from the begining or if the cut has a custome start.
		/// </summary>
		public bool addCurrentCut = false;

		/// <summary>
		/// The number of the first section to show. If the cut has a starting point this should be set.
		/// </summary>
		public int firstCutNr = 0;

		/// <summary>
		/// Indicates if the left margin should show up.
		/// </summary>
		public bool showLeftMargin = true;

		/// <summary>
		/// Indicates if the right margin should show up.
		/// </summary>
		public bool showRightMargin = true;

		/// <summary>
		/// Player for the selected cut's video, shown in panelVideo; null whenever nothing is
		/// playing.
		/// </summary>
		private DirectShowPlayer Videostream;

		/// <summary>
		/// Player for the selected audio track, created without a window; stays null when the cut
		/// has no usable track.
		/// </summary>
		private DirectShowPlayer Audiostream;
		#endregion

		#region Components

		/// <summary>
		/// Combobox for cut selection.
		/// </summary>
		private System.Windows.Forms.ComboBox comboCut;

		/// <summary>
		/// Play button.
		/// </summary>
		private System.Windows.Forms.Button butPlay;

		/// <summary>
		/// Stop button
		/// </summary>
		private System.Windows.Forms.Button butStop;

		/// <summary>
		/// Combobox for languages.
		/// </summary>
		private System.Windows.Forms.ComboBox comboAudios;

		/// <summary>
		/// Close button.
		/// </summary>
		private System.Windows.Forms.Button butClose;

		/// <summary>
		/// Button controll panel.
		/// </summary>
		private System.Windows.Forms.Panel panelControl;

		/// <summary>
		/// Panel with the video component.
		/// </summary>
		private System.Windows.Forms.Panel panelVideo;

		/// <summary>
		/// Next button.
		/// </summary>
		private System.Windows.Forms.Button butNext;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;



		public PlayBack() 
		{
			InitializeComponent();
			// Sets the video panel size after InitializeComponent, replacing the size loaded from
			// resources.
			panelVideo.Size = new System.Drawing.Size(720,576);
		}

		/// <summary>
		/// Releases the resources used by the Form.
		/// </summary>
		/// <param name="disposing"><b>true</b> if managed resources should be disposed; otherwise, <b>false</b>.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Stops and frees any players still open when the form is disposed.
				Release();
			}
			base.Dispose( disposing );
		}

		#region Windowsform Designer generated code

		/// <summary>
		/// Required method for Designer support. Do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlayBack));
			this.comboCut = new System.Windows.Forms.ComboBox();
			this.butPlay = new System.Windows.Forms.Button();
			this.butStop = new System.Windows.Forms.Button();
			this.comboAudios = new System.Windows.Forms.ComboBox();
			this.butClose = new System.Windows.Forms.Button();
			this.panelControl = new System.Windows.Forms.Panel();
			this.butNext = new System.Windows.Forms.Button();
			this.panelVideo = new System.Windows.Forms.Panel();
			this.panelControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboCut
			// 
			this.comboCut.AccessibleDescription = resources.GetString("comboCut.AccessibleDescription");
			this.comboCut.AccessibleName = resources.GetString("comboCut.AccessibleName");
			this.comboCut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboCut.Anchor")));
			this.comboCut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboCut.BackgroundImage")));
			this.comboCut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboCut.Dock")));
			this.comboCut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCut.Enabled = ((bool)(resources.GetObject("comboCut.Enabled")));
			this.comboCut.Font = ((System.Drawing.Font)(resources.GetObject("comboCut.Font")));
			this.comboCut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboCut.ImeMode")));
			this.comboCut.IntegralHeight = ((bool)(resources.GetObject("comboCut.IntegralHeight")));
			this.comboCut.ItemHeight = ((int)(resources.GetObject("comboCut.ItemHeight")));
			this.comboCut.Location = ((System.Drawing.Point)(resources.GetObject("comboCut.Location")));
			this.comboCut.MaxDropDownItems = ((int)(resources.GetObject("comboCut.MaxDropDownItems")));
			this.comboCut.MaxLength = ((int)(resources.GetObject("comboCut.MaxLength")));
			this.comboCut.Name = "comboCut";
			this.comboCut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboCut.RightToLeft")));
			this.comboCut.Size = ((System.Drawing.Size)(resources.GetObject("comboCut.Size")));
			this.comboCut.TabIndex = ((int)(resources.GetObject("comboCut.TabIndex")));
			this.comboCut.Text = resources.GetString("comboCut.Text");
			this.comboCut.Visible = ((bool)(resources.GetObject("comboCut.Visible")));
			this.comboCut.SelectedIndexChanged += new System.EventHandler(this.OnComboCutSelectionChanged);
			// 
			// butPlay
			// 
			this.butPlay.AccessibleDescription = resources.GetString("butPlay.AccessibleDescription");
			this.butPlay.AccessibleName = resources.GetString("butPlay.AccessibleName");
			this.butPlay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butPlay.Anchor")));
			this.butPlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butPlay.BackgroundImage")));
			this.butPlay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butPlay.Dock")));
			this.butPlay.Enabled = ((bool)(resources.GetObject("butPlay.Enabled")));
			this.butPlay.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butPlay.FlatStyle")));
			this.butPlay.Font = ((System.Drawing.Font)(resources.GetObject("butPlay.Font")));
			this.butPlay.Image = ((System.Drawing.Image)(resources.GetObject("butPlay.Image")));
			this.butPlay.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butPlay.ImageAlign")));
			this.butPlay.ImageIndex = ((int)(resources.GetObject("butPlay.ImageIndex")));
			this.butPlay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butPlay.ImeMode")));
			this.butPlay.Location = ((System.Drawing.Point)(resources.GetObject("butPlay.Location")));
			this.butPlay.Name = "butPlay";
			this.butPlay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butPlay.RightToLeft")));
			this.butPlay.Size = ((System.Drawing.Size)(resources.GetObject("butPlay.Size")));
			this.butPlay.TabIndex = ((int)(resources.GetObject("butPlay.TabIndex")));
			this.butPlay.Text = resources.GetString("butPlay.Text");
			this.butPlay.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butPlay.TextAlign")));
			this.butPlay.Visible = ((bool)(resources.GetObject("butPlay.Visible")));
			this.butPlay.Click += new System.EventHandler(this.butPlay_Click);
			// 
			// butStop
			// 
			this.butStop.AccessibleDescription = resources.GetString("butStop.AccessibleDescription");
			this.butStop.AccessibleName = resources.GetString("butStop.AccessibleName");
			this.butStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butStop.Anchor")));
			this.butStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butStop.BackgroundImage")));
			this.butStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butStop.Dock")));
			this.butStop.Enabled = ((bool)(resources.GetObject("butStop.Enabled")));
			this.butStop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butStop.FlatStyle")));
			this.butStop.Font = ((System.Drawing.Font)(resources.GetObject("butStop.Font")));
			this.butStop.Image = ((System.Drawing.Image)(resources.GetObject("butStop.Image")));
			this.butStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butStop.ImageAlign")));
			this.butStop.ImageIndex = ((int)(resources.GetObject("butStop.ImageIndex")));
			this.butStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butStop.ImeMode")));
			this.butStop.Location = ((System.Drawing.Point)(resources.GetObject("butStop.Location")));
			this.butStop.Name = "butStop";
			this.butStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butStop.RightToLeft")));
			this.butStop.Size = ((System.Drawing.Size)(resources.GetObject("butStop.Size")));
			this.butStop.TabIndex = ((int)(resources.GetObject("butStop.TabIndex")));
			this.butStop.Text = resources.GetString("butStop.Text");
			this.butStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butStop.TextAlign")));
			this.butStop.Visible = ((bool)(resources.GetObject("butStop.Visible")));
			this.butStop.Click += new System.EventHandler(this.butStop_Click);
			// 
			// comboAudios
			// 
			this.comboAudios.AccessibleDescription = resources.GetString("comboAudios.AccessibleDescription");
			this.comboAudios.AccessibleName = resources.GetString("comboAudios.AccessibleName");
			this.comboAudios.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboAudios.Anchor")));
			this.comboAudios.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboAudios.BackgroundImage")));
			this.comboAudios.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboAudios.Dock")));
			this.comboAudios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboAudios.Enabled = ((bool)(resources.GetObject("comboAudios.Enabled")));
			this.comboAudios.Font = ((System.Drawing.Font)(resources.GetObject("comboAudios.Font")));
			this.comboAudios.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboAudios.ImeMode")));
			this.comboAudios.IntegralHeight = ((bool)(resources.GetObject("comboAudios.IntegralHeight")));
			this.comboAudios.ItemHeight = ((int)(resources.GetObject("comboAudios.ItemHeight")));
			this.comboAudios.Location = ((System.Drawing.Point)(resources.GetObject("comboAudios.Location")));
			this.comboAudios.MaxDropDownItems = ((int)(resources.GetObject("comboAudios.MaxDropDownItems")));
			this.comboAudios.MaxLength = ((int)(resources.GetObject("comboAudios.MaxLength")));
			this.comboAudios.Name = "comboAudios";
			this.comboAudios.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboAudios.RightToLeft")));
			this.comboAudios.Size = ((System.Drawing.Size)(resources.GetObject("comboAudios.Size")));
			this.comboAudios.TabIndex = ((int)(resources.GetObject("comboAudios.TabIndex")));
			this.comboAudios.Text = resources.GetString("comboAudios.Text");
			this.comboAudios.Visible = ((bool)(resources.GetObject("comboAudios.Visible")));
			// 
			// butClose
			// 
			this.butClose.AccessibleDescription = resources.GetString("butClose.AccessibleDescription");
			this.butClose.AccessibleName = resources.GetString("butClose.AccessibleName");
			this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butClose.Anchor")));
			this.butClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butClose.BackgroundImage")));
			this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butClose.Dock")));
			this.butClose.Enabled = ((bool)(resources.GetObject("butClose.Enabled")));
			this.butClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butClose.FlatStyle")));
			this.butClose.Font = ((System.Drawing.Font)(resources.GetObject("butClose.Font")));
			this.butClose.Image = ((System.Drawing.Image)(resources.GetObject("butClose.Image")));
			this.butClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butClose.ImageAlign")));
			this.butClose.ImageIndex = ((int)(resources.GetObject("butClose.ImageIndex")));
			this.butClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butClose.ImeMode")));
			this.butClose.Location = ((System.Drawing.Point)(resources.GetObject("butClose.Location")));
			this.butClose.Name = "butClose";
			this.butClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butClose.RightToLeft")));
			this.butClose.Size = ((System.Drawing.Size)(resources.GetObject("butClose.Size")));
			this.butClose.TabIndex = ((int)(resources.GetObject("butClose.TabIndex")));
			this.butClose.Text = resources.GetString("butClose.Text");
			this.butClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butClose.TextAlign")));
			this.butClose.Visible = ((bool)(resources.GetObject("butClose.Visible")));
			// 
			// panelControl
			// 
			this.panelControl.AccessibleDescription = resources.GetString("panelControl.AccessibleDescription");
			this.panelControl.AccessibleName = resources.GetString("panelControl.AccessibleName");
			this.panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelControl.Anchor")));
			this.panelControl.AutoScroll = ((bool)(resources.GetObject("panelControl.AutoScroll")));
			this.panelControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelControl.AutoScrollMargin")));
			this.panelControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelControl.AutoScrollMinSize")));
			this.panelControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelControl.BackgroundImage")));
			this.panelControl.Controls.Add(this.butNext);
			this.panelControl.Controls.Add(this.butClose);
			this.panelControl.Controls.Add(this.butStop);
			this.panelControl.Controls.Add(this.butPlay);
			this.panelControl.Controls.Add(this.comboAudios);
			this.panelControl.Controls.Add(this.comboCut);
			this.panelControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelControl.Dock")));
			this.panelControl.Enabled = ((bool)(resources.GetObject("panelControl.Enabled")));
			this.panelControl.Font = ((System.Drawing.Font)(resources.GetObject("panelControl.Font")));
			this.panelControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelControl.ImeMode")));
			this.panelControl.Location = ((System.Drawing.Point)(resources.GetObject("panelControl.Location")));
			this.panelControl.Name = "panelControl";
			this.panelControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelControl.RightToLeft")));
			this.panelControl.Size = ((System.Drawing.Size)(resources.GetObject("panelControl.Size")));
			this.panelControl.TabIndex = ((int)(resources.GetObject("panelControl.TabIndex")));
			this.panelControl.Text = resources.GetString("panelControl.Text");
			this.panelControl.Visible = ((bool)(resources.GetObject("panelControl.Visible")));
			// 
			// butNext
			// 
			this.butNext.AccessibleDescription = resources.GetString("butNext.AccessibleDescription");
			this.butNext.AccessibleName = resources.GetString("butNext.AccessibleName");
			this.butNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butNext.Anchor")));
			this.butNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butNext.BackgroundImage")));
			this.butNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butNext.Dock")));
			this.butNext.Enabled = ((bool)(resources.GetObject("butNext.Enabled")));
			this.butNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butNext.FlatStyle")));
			this.butNext.Font = ((System.Drawing.Font)(resources.GetObject("butNext.Font")));
			this.butNext.Image = ((System.Drawing.Image)(resources.GetObject("butNext.Image")));
			this.butNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butNext.ImageAlign")));
			this.butNext.ImageIndex = ((int)(resources.GetObject("butNext.ImageIndex")));
			this.butNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butNext.ImeMode")));
			this.butNext.Location = ((System.Drawing.Point)(resources.GetObject("butNext.Location")));
			this.butNext.Name = "butNext";
			this.butNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butNext.RightToLeft")));
			this.butNext.Size = ((System.Drawing.Size)(resources.GetObject("butNext.Size")));
			this.butNext.TabIndex = ((int)(resources.GetObject("butNext.TabIndex")));
			this.butNext.Text = resources.GetString("butNext.Text");
			this.butNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butNext.TextAlign")));
			this.butNext.Visible = ((bool)(resources.GetObject("butNext.Visible")));
			this.butNext.Click += new System.EventHandler(this.butPlayNext_Click);
			// 
			// panelVideo
			// 
			this.panelVideo.AccessibleDescription = resources.GetString("panelVideo.AccessibleDescription");
			this.panelVideo.AccessibleName = resources.GetString("panelVideo.AccessibleName");
			this.panelVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelVideo.Anchor")));
			this.panelVideo.AutoScroll = ((bool)(resources.GetObject("panelVideo.AutoScroll")));
			this.panelVideo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelVideo.AutoScrollMargin")));
			this.panelVideo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelVideo.AutoScrollMinSize")));
			this.panelVideo.BackColor = System.Drawing.Color.Blue;
			this.panelVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelVideo.BackgroundImage")));
			this.panelVideo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelVideo.Dock")));
			this.panelVideo.Enabled = ((bool)(resources.GetObject("panelVideo.Enabled")));
			this.panelVideo.Font = ((System.Drawing.Font)(resources.GetObject("panelVideo.Font")));
			this.panelVideo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelVideo.ImeMode")));
			this.panelVideo.Location = ((System.Drawing.Point)(resources.GetObject("panelVideo.Location")));
			this.panelVideo.Name = "panelVideo";
			this.panelVideo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelVideo.RightToLeft")));
			this.panelVideo.Size = ((System.Drawing.Size)(resources.GetObject("panelVideo.Size")));
			this.panelVideo.TabIndex = ((int)(resources.GetObject("panelVideo.TabIndex")));
			this.panelVideo.Text = resources.GetString("panelVideo.Text");
			this.panelVideo.Visible = ((bool)(resources.GetObject("panelVideo.Visible")));
			// 
			// PlayBack
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panelVideo);
			this.Controls.Add(this.panelControl);
			this.DockPadding.All = 8;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PlayBack";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PlayBack_Closing);
			this.Load += new System.EventHandler(this.PlayBack_Load);
			this.panelControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void PlayBack_Load(object sender, System.EventArgs e)
		{
			
			// The counts below give the list exactly one entry per video file, so a combo index is
			// used directly on VideoFiles and AudioFiles. Example: 5 files, both margins, no
			// current cut and firstCutNr 0 give countCuts 3 and the entries BEGIN, CUT 1 - 2, CUT
			// 2 - 3, CUT 3 - 4, END.
			int countCuts = VideoFiles.Count;

			// Without a left margin the first file is already a cut, so firstCutNr is lowered by
			// one to keep its label at the given number (3 becomes 2, first label CUT 3 - 4); the
			// public field is changed on each load.
			if (showLeftMargin)
				countCuts--;
			else
				firstCutNr--;

			if (showRightMargin)
				countCuts--;

			if (addCurrentCut)
				countCuts--;
			
			// Combobox fuellen.
			if (showLeftMargin)
				this.comboCut.Items.Add(Resource.CurrentResource["BEGIN"]);

			for (int i = 1; i <= countCuts; i++)
				this.comboCut.Items.Add(string.Format("{0} {1} - {2}",Resource.CurrentResource["CUT"],i+firstCutNr,i+firstCutNr+1));

			// The entry for the cut still being edited is numbered after the last full cut and
			// ends with the NEW_CUT text.
			if (addCurrentCut)
				this.comboCut.Items.Add(string.Format("{0} {1} - {2}",Resource.CurrentResource["CUT"],countCuts+firstCutNr+1, Resource.CurrentResource["NEW_CUT"]));

			if (showRightMargin)
				this.comboCut.Items.Add(Resource.CurrentResource["END"]);

			// Selecting the first entry raises SelectedIndexChanged, which sets whether Next is
			// enabled.
			this.comboCut.SelectedIndex = 0;
			
			// Combobox fuer Audiospuren
			if (((StringCollection)this.AudioFiles[0]).Count > 0)
			{
				// Track labels come from the first cut's audio list, so AudioFiles needs at least
				// one entry, and the chosen track index is later used on every cut's list.
				for (int i = 0; i < ((StringCollection)this.AudioFiles[0]).Count; i++ )
					this.comboAudios.Items.Add(string.Format("Audio {0}", i+1));

				this.comboAudios.SelectedIndex = 0;
			}
			else
			{
				// With no tracks the audio list stays disabled and its selection stays at -1.
				this.comboAudios.Enabled = false;
			}

			this.butStop.Enabled = false;
		}

		/// <summary>
		/// Moves to the next entry unless the last is selected, then plays; on the last entry it
		/// replays it.
		/// </summary>
		private void butPlayNext_Click(object sender, System.EventArgs e)
		{
			if (this.comboCut.SelectedIndex < this.comboCut.Items.Count-1)
			{
				this.comboCut.SelectedIndex += 1;
			}

			this.butPlay_Click(sender, e);
		}

		private void butPlay_Click(object sender, System.EventArgs e)
		{
			this.panelVideo.BackColor = System.Drawing.Color.Blue;
			try
			{
			  // Buttons switch before any player is built, so a failure below still ends in
			  // Videostream_StopPlay restoring them.
			  this.butStop.Enabled = true;
			  this.butPlay.Enabled = false;
			  this.butNext.Enabled = false;
				
			  // Frees the previous players so at most one video and one audio player exist at a
			  // time.
			  this.Release();

			  Videostream = new DirectShowPlayer((string)this.VideoFiles[this.comboCut.SelectedIndex], this.VideoFilesType, this.panelVideo);
				
			  // An audio player is made only when the cut lists tracks and the selected track's
			  // path is not empty.
			  if (((StringCollection)this.AudioFiles[this.comboCut.SelectedIndex]).Count > 0 && ((StringCollection)this.AudioFiles[this.comboCut.SelectedIndex])[this.comboAudios.SelectedIndex] != string.Empty)
			  {
				Audiostream = new DirectShowPlayer(((StringCollection)this.AudioFiles[this.comboCut.SelectedIndex])[this.comboAudios.SelectedIndex], (Configuration.FilterMediaType)this.AudioFilesTypes[this.comboAudios.SelectedIndex], null);
			  }

			  // Only the video player's StopPlay resets the buttons; the audio player gets no
			  // handler.
			  Videostream.StopPlay += new DirectShowPlayer.DxPlayEvent(Videostream_StopPlay);
			  Videostream.Start();
					
			  if (Audiostream != null)
				Audiostream.Start();
			}
			catch(Exception ex)
			{
				MessageBox.Show(Resource.CurrentResource.FormatMessage("CODEC_MISSING", ex.Message), Resource.CurrentResource["ERROR"]);
				// Resets the buttons as if playback had ended; a player created before the failure
				// stays in its field until the next Release.
				this.Videostream_StopPlay(null);
			}
		}

		private void butStop_Click(object sender, System.EventArgs e)
		{
			this.Release();
			this.Videostream_StopPlay(null);
		}

		private void PlayBack_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.Release();
		}

		private void Videostream_StopPlay(object sender)
		{
			// Invoke runs the button changes on the form's UI thread, whichever thread raises
			// StopPlay.
			this.Invoke(new MethodInvoker(()=>
			{
				this.butStop.Enabled = false;
				this.butPlay.Enabled = true;
				this.butNext.Enabled = this.comboCut.SelectedIndex < this.comboCut.Items.Count-1;
			}));

		}

		private void OnComboCutSelectionChanged(object sender, System.EventArgs e)
		{
			this.butNext.Enabled = this.comboCut.SelectedIndex < this.comboCut.Items.Count - 1;
		}

		private void Release()
		{
			if (Videostream != null)
			{
				// Fields are nulled after disposal, so repeated calls from Play, Stop, Closing and
				// Dispose skip players already freed.
				Videostream.Dispose();
				Videostream = null;
			}

			if (Audiostream != null)
			{
				Audiostream.Dispose();
				Audiostream = null;
			}

		}

	}
}
