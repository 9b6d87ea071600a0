/*
 * Shows a modal dialog that collects where and how a cut video is written: an output folder chosen
 * from a most-recently-used list, a file name, and cut, encoding, muxing and chapter settings
 * hosted on tabs. On Load it proposes a file name, fills the folder list from settings and asks
 * each settings control to LoadData. When the dialog closes through either start button, it
 * validates every child, confirms an overwrite, then writes the recent-folder list and every
 * control's settings back. The Validating handlers only block focus while validateCancel is set
 * during closing. Free space on the target drive comes from the Win32 GetDiskFreeSpaceEx call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using Configuration;

namespace GUI
{
	public class CutDialog : GUI.GUIBaseForm
	{
		private System.Windows.Forms.Button butStart;
		private System.Windows.Forms.Button butCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button butSelectOutput;
		private System.Windows.Forms.Label lblOutput;
		private System.Windows.Forms.ErrorProvider errorProviderFileExists;
		private System.Windows.Forms.TextBox tbOutputFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboOutputPath;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserOutput;
		private StateController State;
		private MRUPathManager recentOutputPaths;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblFreeSpace;
		private System.Windows.Forms.Button butSelectOutputFile;
		private System.Windows.Forms.SaveFileDialog saveVideoDialog;
		private System.Windows.Forms.TabPage tabMuxing;
		private System.Windows.Forms.TabPage tabEncoding;
		private System.Windows.Forms.TabPage tabChapter;
		private Panel panelCutParameter;
		private CutParamControl cutParamControl = new CutParamControl();
        private EncodingControl encodingControl = new EncodingControl();
        private MuxingControl muxingControl = new MuxingControl();
        private ChapterControl chapterControl = new ChapterControl();
		/// <summary>
		/// Only true inside CutDialog_Closing. While it is false, the validation handlers still
		/// show their messages but leave e untouched.
		/// </summary>
		private bool validateCancel = false;
		private System.Windows.Forms.Button butStart2;
		/// <summary>
		/// Extension of the first cut's video stream. CutFileName appends it when the typed name
		/// has none.
		/// </summary>
		private string defaultExtension;

		/// <summary>
		/// Only the fourth value, the free bytes on the whole disk, is shown to the user.
		/// </summary>
		[DllImport("Kernel32", EntryPoint="GetDiskFreeSpaceEx")] public static extern bool GetDiskFreeSpaceEx(
			string lpDirectoryName,                 // directory name
			out ulong lpFreeBytesAvailable,         // bytes available to caller
			out ulong lpTotalNumberOfBytes,         // bytes on disk
			out ulong lpTotalNumberOfFreeBytes      // free bytes on disk
			);

		public CutDialog(StateController state)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			State= state;
			recentOutputPaths = new MRUPathManager();
            // Requires State.Cuts to hold at least one cut whose VideoStream is a
            // BasicPacketStream; otherwise the cast or index throws here.
            defaultExtension = ((Zenrario.AVStreams.BasicPacketStream)state.Cuts[0].VideoStream).StreamExtension;

			// The settings controls are created in field initialisers. They can only be placed
			// after InitializeComponent has built the panel and the tab pages.
			panelCutParameter.Controls.Add(cutParamControl);
			tabEncoding.Controls.Add(encodingControl);
			tabMuxing.Controls.Add(muxingControl);
			tabChapter.Controls.Add(chapterControl);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private static string LocalPath {
			get {
				return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GUI.CutDialog));
			System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
			this.butStart = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.lblOutput = new System.Windows.Forms.Label();
			this.butSelectOutput = new System.Windows.Forms.Button();
			this.errorProviderFileExists = new System.Windows.Forms.ErrorProvider();
			this.tbOutputFile = new System.Windows.Forms.TextBox();
			this.comboOutputPath = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panelCutParameter = new System.Windows.Forms.Panel();
			this.butSelectOutputFile = new System.Windows.Forms.Button();
			this.lblFreeSpace = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabMuxing = new System.Windows.Forms.TabPage();
			this.tabEncoding = new System.Windows.Forms.TabPage();
			this.tabChapter = new System.Windows.Forms.TabPage();
			this.butStart2 = new System.Windows.Forms.Button();
			this.folderBrowserOutput = new System.Windows.Forms.FolderBrowserDialog();
			this.saveVideoDialog = new System.Windows.Forms.SaveFileDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// butStart
			// 
			this.butStart.AccessibleDescription = ((string)(resources.GetObject("butStart.AccessibleDescription")));
			this.butStart.AccessibleName = ((string)(resources.GetObject("butStart.AccessibleName")));
			this.butStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butStart.Anchor")));
			this.butStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butStart.BackgroundImage")));
			this.butStart.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butStart.Dock")));
			this.butStart.Enabled = ((bool)(resources.GetObject("butStart.Enabled")));
			this.errorProviderFileExists.SetError(this.butStart, ((string)(resources.GetObject("butStart.Error"))));
			this.butStart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butStart.FlatStyle")));
			this.butStart.Font = ((System.Drawing.Font)(resources.GetObject("butStart.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.butStart, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butStart.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.butStart, ((int)(resources.GetObject("butStart.IconPadding"))));
			this.butStart.Image = ((System.Drawing.Image)(resources.GetObject("butStart.Image")));
			this.butStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butStart.ImageAlign")));
			this.butStart.ImageIndex = ((int)(resources.GetObject("butStart.ImageIndex")));
			this.butStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butStart.ImeMode")));
			this.butStart.Location = ((System.Drawing.Point)(resources.GetObject("butStart.Location")));
			this.butStart.Name = "butStart";
			this.butStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butStart.RightToLeft")));
			this.butStart.Size = ((System.Drawing.Size)(resources.GetObject("butStart.Size")));
			this.butStart.TabIndex = ((int)(resources.GetObject("butStart.TabIndex")));
			this.butStart.Text = resources.GetString("butStart.Text");
			this.butStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butStart.TextAlign")));
			this.butStart.Visible = ((bool)(resources.GetObject("butStart.Visible")));
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = ((string)(resources.GetObject("butCancel.AccessibleDescription")));
			this.butCancel.AccessibleName = ((string)(resources.GetObject("butCancel.AccessibleName")));
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butCancel.Anchor")));
			this.butCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butCancel.BackgroundImage")));
			this.butCancel.CausesValidation = false;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butCancel.Dock")));
			this.butCancel.Enabled = ((bool)(resources.GetObject("butCancel.Enabled")));
			this.errorProviderFileExists.SetError(this.butCancel, ((string)(resources.GetObject("butCancel.Error"))));
			this.butCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butCancel.FlatStyle")));
			this.butCancel.Font = ((System.Drawing.Font)(resources.GetObject("butCancel.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butCancel.ImageAlign")));
			this.butCancel.ImageIndex = ((int)(resources.GetObject("butCancel.ImageIndex")));
			this.butCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butCancel.ImeMode")));
			this.butCancel.Location = ((System.Drawing.Point)(resources.GetObject("butCancel.Location")));
			this.butCancel.Name = "butCancel";
			this.butCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butCancel.RightToLeft")));
			this.butCancel.Size = ((System.Drawing.Size)(resources.GetObject("butCancel.Size")));
			this.butCancel.TabIndex = ((int)(resources.GetObject("butCancel.TabIndex")));
			this.butCancel.Text = resources.GetString("butCancel.Text");
			this.butCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butCancel.TextAlign")));
			this.butCancel.Visible = ((bool)(resources.GetObject("butCancel.Visible")));
			// 
			// lblOutput
			// 
			this.lblOutput.AccessibleDescription = ((string)(resources.GetObject("lblOutput.AccessibleDescription")));
			this.lblOutput.AccessibleName = ((string)(resources.GetObject("lblOutput.AccessibleName")));
			this.lblOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOutput.Anchor")));
			this.lblOutput.AutoSize = ((bool)(resources.GetObject("lblOutput.AutoSize")));
			this.lblOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOutput.Dock")));
			this.lblOutput.Enabled = ((bool)(resources.GetObject("lblOutput.Enabled")));
			this.errorProviderFileExists.SetError(this.lblOutput, ((string)(resources.GetObject("lblOutput.Error"))));
			this.lblOutput.Font = ((System.Drawing.Font)(resources.GetObject("lblOutput.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.lblOutput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblOutput.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.lblOutput, ((int)(resources.GetObject("lblOutput.IconPadding"))));
			this.lblOutput.Image = ((System.Drawing.Image)(resources.GetObject("lblOutput.Image")));
			this.lblOutput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOutput.ImageAlign")));
			this.lblOutput.ImageIndex = ((int)(resources.GetObject("lblOutput.ImageIndex")));
			this.lblOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOutput.ImeMode")));
			this.lblOutput.Location = ((System.Drawing.Point)(resources.GetObject("lblOutput.Location")));
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOutput.RightToLeft")));
			this.lblOutput.Size = ((System.Drawing.Size)(resources.GetObject("lblOutput.Size")));
			this.lblOutput.TabIndex = ((int)(resources.GetObject("lblOutput.TabIndex")));
			this.lblOutput.Text = resources.GetString("lblOutput.Text");
			this.lblOutput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOutput.TextAlign")));
			this.lblOutput.Visible = ((bool)(resources.GetObject("lblOutput.Visible")));
			// 
			// butSelectOutput
			// 
			this.butSelectOutput.AccessibleDescription = ((string)(resources.GetObject("butSelectOutput.AccessibleDescription")));
			this.butSelectOutput.AccessibleName = ((string)(resources.GetObject("butSelectOutput.AccessibleName")));
			this.butSelectOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butSelectOutput.Anchor")));
			this.butSelectOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butSelectOutput.BackgroundImage")));
			this.butSelectOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butSelectOutput.Dock")));
			this.butSelectOutput.Enabled = ((bool)(resources.GetObject("butSelectOutput.Enabled")));
			this.errorProviderFileExists.SetError(this.butSelectOutput, ((string)(resources.GetObject("butSelectOutput.Error"))));
			this.butSelectOutput.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butSelectOutput.FlatStyle")));
			this.butSelectOutput.Font = ((System.Drawing.Font)(resources.GetObject("butSelectOutput.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.butSelectOutput, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSelectOutput.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.butSelectOutput, ((int)(resources.GetObject("butSelectOutput.IconPadding"))));
			this.butSelectOutput.Image = ((System.Drawing.Image)(resources.GetObject("butSelectOutput.Image")));
			this.butSelectOutput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSelectOutput.ImageAlign")));
			this.butSelectOutput.ImageIndex = ((int)(resources.GetObject("butSelectOutput.ImageIndex")));
			this.butSelectOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butSelectOutput.ImeMode")));
			this.butSelectOutput.Location = ((System.Drawing.Point)(resources.GetObject("butSelectOutput.Location")));
			this.butSelectOutput.Name = "butSelectOutput";
			this.butSelectOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butSelectOutput.RightToLeft")));
			this.butSelectOutput.Size = ((System.Drawing.Size)(resources.GetObject("butSelectOutput.Size")));
			this.butSelectOutput.TabIndex = ((int)(resources.GetObject("butSelectOutput.TabIndex")));
			this.butSelectOutput.Text = resources.GetString("butSelectOutput.Text");
			this.butSelectOutput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSelectOutput.TextAlign")));
			this.butSelectOutput.Visible = ((bool)(resources.GetObject("butSelectOutput.Visible")));
			this.butSelectOutput.Click += new System.EventHandler(this.butSelectOutput_Click);
			this.butSelectOutput.Validating += new System.ComponentModel.CancelEventHandler(this.tbOutputFile_Validating);
			// 
			// errorProviderFileExists
			// 
			this.errorProviderFileExists.ContainerControl = this;
			this.errorProviderFileExists.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderFileExists.Icon")));
			// 
			// tbOutputFile
			// 
			this.tbOutputFile.AccessibleDescription = ((string)(resources.GetObject("tbOutputFile.AccessibleDescription")));
			this.tbOutputFile.AccessibleName = ((string)(resources.GetObject("tbOutputFile.AccessibleName")));
			this.tbOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbOutputFile.Anchor")));
			this.tbOutputFile.AutoSize = ((bool)(resources.GetObject("tbOutputFile.AutoSize")));
			this.tbOutputFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbOutputFile.BackgroundImage")));
			this.tbOutputFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbOutputFile.Dock")));
			this.tbOutputFile.Enabled = ((bool)(resources.GetObject("tbOutputFile.Enabled")));
			this.errorProviderFileExists.SetError(this.tbOutputFile, ((string)(resources.GetObject("tbOutputFile.Error"))));
			this.tbOutputFile.Font = ((System.Drawing.Font)(resources.GetObject("tbOutputFile.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.tbOutputFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbOutputFile.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.tbOutputFile, ((int)(resources.GetObject("tbOutputFile.IconPadding"))));
			this.tbOutputFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbOutputFile.ImeMode")));
			this.tbOutputFile.Location = ((System.Drawing.Point)(resources.GetObject("tbOutputFile.Location")));
			this.tbOutputFile.MaxLength = ((int)(resources.GetObject("tbOutputFile.MaxLength")));
			this.tbOutputFile.Multiline = ((bool)(resources.GetObject("tbOutputFile.Multiline")));
			this.tbOutputFile.Name = "tbOutputFile";
			this.tbOutputFile.PasswordChar = ((char)(resources.GetObject("tbOutputFile.PasswordChar")));
			this.tbOutputFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbOutputFile.RightToLeft")));
			this.tbOutputFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbOutputFile.ScrollBars")));
			this.tbOutputFile.Size = ((System.Drawing.Size)(resources.GetObject("tbOutputFile.Size")));
			this.tbOutputFile.TabIndex = ((int)(resources.GetObject("tbOutputFile.TabIndex")));
			this.tbOutputFile.Text = resources.GetString("tbOutputFile.Text");
			this.tbOutputFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbOutputFile.TextAlign")));
			this.tbOutputFile.Visible = ((bool)(resources.GetObject("tbOutputFile.Visible")));
			this.tbOutputFile.WordWrap = ((bool)(resources.GetObject("tbOutputFile.WordWrap")));
			this.tbOutputFile.Validating += new System.ComponentModel.CancelEventHandler(this.tbOutputFile_Validating);
			// 
			// comboOutputPath
			// 
			this.comboOutputPath.AccessibleDescription = ((string)(resources.GetObject("comboOutputPath.AccessibleDescription")));
			this.comboOutputPath.AccessibleName = ((string)(resources.GetObject("comboOutputPath.AccessibleName")));
			this.comboOutputPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboOutputPath.Anchor")));
			this.comboOutputPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboOutputPath.BackgroundImage")));
			this.comboOutputPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboOutputPath.Dock")));
			this.comboOutputPath.Enabled = ((bool)(resources.GetObject("comboOutputPath.Enabled")));
			this.errorProviderFileExists.SetError(this.comboOutputPath, ((string)(resources.GetObject("comboOutputPath.Error"))));
			this.comboOutputPath.Font = ((System.Drawing.Font)(resources.GetObject("comboOutputPath.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.comboOutputPath, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("comboOutputPath.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.comboOutputPath, ((int)(resources.GetObject("comboOutputPath.IconPadding"))));
			this.comboOutputPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboOutputPath.ImeMode")));
			this.comboOutputPath.IntegralHeight = ((bool)(resources.GetObject("comboOutputPath.IntegralHeight")));
			this.comboOutputPath.ItemHeight = ((int)(resources.GetObject("comboOutputPath.ItemHeight")));
			this.comboOutputPath.Location = ((System.Drawing.Point)(resources.GetObject("comboOutputPath.Location")));
			this.comboOutputPath.MaxDropDownItems = ((int)(resources.GetObject("comboOutputPath.MaxDropDownItems")));
			this.comboOutputPath.MaxLength = ((int)(resources.GetObject("comboOutputPath.MaxLength")));
			this.comboOutputPath.Name = "comboOutputPath";
			this.comboOutputPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboOutputPath.RightToLeft")));
			this.comboOutputPath.Size = ((System.Drawing.Size)(resources.GetObject("comboOutputPath.Size")));
			this.comboOutputPath.TabIndex = ((int)(resources.GetObject("comboOutputPath.TabIndex")));
			this.comboOutputPath.Text = resources.GetString("comboOutputPath.Text");
			this.comboOutputPath.Visible = ((bool)(resources.GetObject("comboOutputPath.Visible")));
			this.comboOutputPath.Validating += new System.ComponentModel.CancelEventHandler(this.comboOutputPath_Validating);
			this.comboOutputPath.SelectedIndexChanged += new System.EventHandler(this.comboOutputPath_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.errorProviderFileExists.SetError(this.label1, ((string)(resources.GetObject("label1.Error"))));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = ((string)(resources.GetObject("tabControl1.AccessibleDescription")));
			this.tabControl1.AccessibleName = ((string)(resources.GetObject("tabControl1.AccessibleName")));
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabMuxing);
			this.tabControl1.Controls.Add(this.tabEncoding);
			this.tabControl1.Controls.Add(this.tabChapter);
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.errorProviderFileExists.SetError(this.tabControl1, ((string)(resources.GetObject("tabControl1.Error"))));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.tabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabControl1.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.tabControl1, ((int)(resources.GetObject("tabControl1.IconPadding"))));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = ((string)(resources.GetObject("tabPage1.AccessibleDescription")));
			this.tabPage1.AccessibleName = ((string)(resources.GetObject("tabPage1.AccessibleName")));
			this.tabPage1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPage1.Anchor")));
			this.tabPage1.AutoScroll = ((bool)(resources.GetObject("tabPage1.AutoScroll")));
			this.tabPage1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPage1.AutoScrollMargin")));
			this.tabPage1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPage1.AutoScrollMinSize")));
			this.tabPage1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage1.BackgroundImage")));
			this.tabPage1.Controls.Add(this.panelCutParameter);
			this.tabPage1.Controls.Add(this.butSelectOutputFile);
			this.tabPage1.Controls.Add(this.lblFreeSpace);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.lblOutput);
			this.tabPage1.Controls.Add(this.comboOutputPath);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.butSelectOutput);
			this.tabPage1.Controls.Add(this.tbOutputFile);
			this.tabPage1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPage1.Dock")));
			this.tabPage1.Enabled = ((bool)(resources.GetObject("tabPage1.Enabled")));
			// no error icons on the tab pages: Mono puts the icon beside the control, and a TabControl takes only TabPages
			this.tabPage1.Font = ((System.Drawing.Font)(resources.GetObject("tabPage1.Font")));
			this.tabPage1.ImageIndex = ((int)(resources.GetObject("tabPage1.ImageIndex")));
			this.tabPage1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPage1.ImeMode")));
			this.tabPage1.Location = ((System.Drawing.Point)(resources.GetObject("tabPage1.Location")));
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPage1.RightToLeft")));
			this.tabPage1.Size = ((System.Drawing.Size)(resources.GetObject("tabPage1.Size")));
			this.tabPage1.TabIndex = ((int)(resources.GetObject("tabPage1.TabIndex")));
			this.tabPage1.Text = resources.GetString("tabPage1.Text");
			this.tabPage1.ToolTipText = resources.GetString("tabPage1.ToolTipText");
			this.tabPage1.Visible = ((bool)(resources.GetObject("tabPage1.Visible")));
			// 
			// panelCutParameter
			// 
			this.panelCutParameter.AccessibleDescription = ((string)(resources.GetObject("panelCutParameter.AccessibleDescription")));
			this.panelCutParameter.AccessibleName = ((string)(resources.GetObject("panelCutParameter.AccessibleName")));
			this.panelCutParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelCutParameter.Anchor")));
			this.panelCutParameter.AutoScroll = ((bool)(resources.GetObject("panelCutParameter.AutoScroll")));
			this.panelCutParameter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelCutParameter.AutoScrollMargin")));
			this.panelCutParameter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelCutParameter.AutoScrollMinSize")));
			this.panelCutParameter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelCutParameter.BackgroundImage")));
			this.panelCutParameter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelCutParameter.Dock")));
			this.panelCutParameter.Enabled = ((bool)(resources.GetObject("panelCutParameter.Enabled")));
			this.errorProviderFileExists.SetError(this.panelCutParameter, ((string)(resources.GetObject("panelCutParameter.Error"))));
			this.panelCutParameter.Font = ((System.Drawing.Font)(resources.GetObject("panelCutParameter.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.panelCutParameter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelCutParameter.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.panelCutParameter, ((int)(resources.GetObject("panelCutParameter.IconPadding"))));
			this.panelCutParameter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelCutParameter.ImeMode")));
			this.panelCutParameter.Location = ((System.Drawing.Point)(resources.GetObject("panelCutParameter.Location")));
			this.panelCutParameter.Name = "panelCutParameter";
			this.panelCutParameter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelCutParameter.RightToLeft")));
			this.panelCutParameter.Size = ((System.Drawing.Size)(resources.GetObject("panelCutParameter.Size")));
			this.panelCutParameter.TabIndex = ((int)(resources.GetObject("panelCutParameter.TabIndex")));
			this.panelCutParameter.Text = resources.GetString("panelCutParameter.Text");
			this.panelCutParameter.Visible = ((bool)(resources.GetObject("panelCutParameter.Visible")));
			// 
			// butSelectOutputFile
			// 
			this.butSelectOutputFile.AccessibleDescription = ((string)(resources.GetObject("butSelectOutputFile.AccessibleDescription")));
			this.butSelectOutputFile.AccessibleName = ((string)(resources.GetObject("butSelectOutputFile.AccessibleName")));
			this.butSelectOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butSelectOutputFile.Anchor")));
			this.butSelectOutputFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butSelectOutputFile.BackgroundImage")));
			this.butSelectOutputFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butSelectOutputFile.Dock")));
			this.butSelectOutputFile.Enabled = ((bool)(resources.GetObject("butSelectOutputFile.Enabled")));
			this.errorProviderFileExists.SetError(this.butSelectOutputFile, ((string)(resources.GetObject("butSelectOutputFile.Error"))));
			this.butSelectOutputFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butSelectOutputFile.FlatStyle")));
			this.butSelectOutputFile.Font = ((System.Drawing.Font)(resources.GetObject("butSelectOutputFile.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.butSelectOutputFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butSelectOutputFile.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.butSelectOutputFile, ((int)(resources.GetObject("butSelectOutputFile.IconPadding"))));
			this.butSelectOutputFile.Image = ((System.Drawing.Image)(resources.GetObject("butSelectOutputFile.Image")));
			this.butSelectOutputFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSelectOutputFile.ImageAlign")));
			this.butSelectOutputFile.ImageIndex = ((int)(resources.GetObject("butSelectOutputFile.ImageIndex")));
			this.butSelectOutputFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butSelectOutputFile.ImeMode")));
			this.butSelectOutputFile.Location = ((System.Drawing.Point)(resources.GetObject("butSelectOutputFile.Location")));
			this.butSelectOutputFile.Name = "butSelectOutputFile";
			this.butSelectOutputFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butSelectOutputFile.RightToLeft")));
			this.butSelectOutputFile.Size = ((System.Drawing.Size)(resources.GetObject("butSelectOutputFile.Size")));
			this.butSelectOutputFile.TabIndex = ((int)(resources.GetObject("butSelectOutputFile.TabIndex")));
			this.butSelectOutputFile.Text = resources.GetString("butSelectOutputFile.Text");
			this.butSelectOutputFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSelectOutputFile.TextAlign")));
			this.butSelectOutputFile.Visible = ((bool)(resources.GetObject("butSelectOutputFile.Visible")));
			this.butSelectOutputFile.Click += new System.EventHandler(this.butSelectOutputFile_Click);
			// 
			// lblFreeSpace
			// 
			this.lblFreeSpace.AccessibleDescription = ((string)(resources.GetObject("lblFreeSpace.AccessibleDescription")));
			this.lblFreeSpace.AccessibleName = ((string)(resources.GetObject("lblFreeSpace.AccessibleName")));
			this.lblFreeSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFreeSpace.Anchor")));
			this.lblFreeSpace.AutoSize = ((bool)(resources.GetObject("lblFreeSpace.AutoSize")));
			this.lblFreeSpace.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFreeSpace.Dock")));
			this.lblFreeSpace.Enabled = ((bool)(resources.GetObject("lblFreeSpace.Enabled")));
			this.errorProviderFileExists.SetError(this.lblFreeSpace, ((string)(resources.GetObject("lblFreeSpace.Error"))));
			this.lblFreeSpace.Font = ((System.Drawing.Font)(resources.GetObject("lblFreeSpace.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.lblFreeSpace, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFreeSpace.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.lblFreeSpace, ((int)(resources.GetObject("lblFreeSpace.IconPadding"))));
			this.lblFreeSpace.Image = ((System.Drawing.Image)(resources.GetObject("lblFreeSpace.Image")));
			this.lblFreeSpace.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFreeSpace.ImageAlign")));
			this.lblFreeSpace.ImageIndex = ((int)(resources.GetObject("lblFreeSpace.ImageIndex")));
			this.lblFreeSpace.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFreeSpace.ImeMode")));
			this.lblFreeSpace.Location = ((System.Drawing.Point)(resources.GetObject("lblFreeSpace.Location")));
			this.lblFreeSpace.Name = "lblFreeSpace";
			this.lblFreeSpace.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFreeSpace.RightToLeft")));
			this.lblFreeSpace.Size = ((System.Drawing.Size)(resources.GetObject("lblFreeSpace.Size")));
			this.lblFreeSpace.TabIndex = ((int)(resources.GetObject("lblFreeSpace.TabIndex")));
			this.lblFreeSpace.Text = resources.GetString("lblFreeSpace.Text");
			this.lblFreeSpace.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFreeSpace.TextAlign")));
			this.lblFreeSpace.Visible = ((bool)(resources.GetObject("lblFreeSpace.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
			this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.errorProviderFileExists.SetError(this.label2, ((string)(resources.GetObject("label2.Error"))));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// tabMuxing
			// 
			this.tabMuxing.AccessibleDescription = ((string)(resources.GetObject("tabMuxing.AccessibleDescription")));
			this.tabMuxing.AccessibleName = ((string)(resources.GetObject("tabMuxing.AccessibleName")));
			this.tabMuxing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabMuxing.Anchor")));
			this.tabMuxing.AutoScroll = ((bool)(resources.GetObject("tabMuxing.AutoScroll")));
			this.tabMuxing.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabMuxing.AutoScrollMargin")));
			this.tabMuxing.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabMuxing.AutoScrollMinSize")));
			this.tabMuxing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabMuxing.BackgroundImage")));
			this.tabMuxing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabMuxing.Dock")));
			this.tabMuxing.Enabled = ((bool)(resources.GetObject("tabMuxing.Enabled")));
			this.tabMuxing.Font = ((System.Drawing.Font)(resources.GetObject("tabMuxing.Font")));
			this.tabMuxing.ImageIndex = ((int)(resources.GetObject("tabMuxing.ImageIndex")));
			this.tabMuxing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabMuxing.ImeMode")));
			this.tabMuxing.Location = ((System.Drawing.Point)(resources.GetObject("tabMuxing.Location")));
			this.tabMuxing.Name = "tabMuxing";
			this.tabMuxing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabMuxing.RightToLeft")));
			this.tabMuxing.Size = ((System.Drawing.Size)(resources.GetObject("tabMuxing.Size")));
			this.tabMuxing.TabIndex = ((int)(resources.GetObject("tabMuxing.TabIndex")));
			this.tabMuxing.Text = resources.GetString("tabMuxing.Text");
			this.tabMuxing.ToolTipText = resources.GetString("tabMuxing.ToolTipText");
			this.tabMuxing.Visible = ((bool)(resources.GetObject("tabMuxing.Visible")));
			// 
			// tabEncoding
			// 
			this.tabEncoding.AccessibleDescription = ((string)(resources.GetObject("tabEncoding.AccessibleDescription")));
			this.tabEncoding.AccessibleName = ((string)(resources.GetObject("tabEncoding.AccessibleName")));
			this.tabEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabEncoding.Anchor")));
			this.tabEncoding.AutoScroll = ((bool)(resources.GetObject("tabEncoding.AutoScroll")));
			this.tabEncoding.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabEncoding.AutoScrollMargin")));
			this.tabEncoding.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabEncoding.AutoScrollMinSize")));
			this.tabEncoding.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabEncoding.BackgroundImage")));
			this.tabEncoding.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabEncoding.Dock")));
			this.tabEncoding.Enabled = ((bool)(resources.GetObject("tabEncoding.Enabled")));
			this.tabEncoding.Font = ((System.Drawing.Font)(resources.GetObject("tabEncoding.Font")));
			this.tabEncoding.ImageIndex = ((int)(resources.GetObject("tabEncoding.ImageIndex")));
			this.tabEncoding.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabEncoding.ImeMode")));
			this.tabEncoding.Location = ((System.Drawing.Point)(resources.GetObject("tabEncoding.Location")));
			this.tabEncoding.Name = "tabEncoding";
			this.tabEncoding.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabEncoding.RightToLeft")));
			this.tabEncoding.Size = ((System.Drawing.Size)(resources.GetObject("tabEncoding.Size")));
			this.tabEncoding.TabIndex = ((int)(resources.GetObject("tabEncoding.TabIndex")));
			this.tabEncoding.Text = resources.GetString("tabEncoding.Text");
			this.tabEncoding.ToolTipText = resources.GetString("tabEncoding.ToolTipText");
			this.tabEncoding.Visible = ((bool)(resources.GetObject("tabEncoding.Visible")));
			// 
			// tabChapter
			// 
			this.tabChapter.AccessibleDescription = ((string)(resources.GetObject("tabChapter.AccessibleDescription")));
			this.tabChapter.AccessibleName = ((string)(resources.GetObject("tabChapter.AccessibleName")));
			this.tabChapter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabChapter.Anchor")));
			this.tabChapter.AutoScroll = ((bool)(resources.GetObject("tabChapter.AutoScroll")));
			this.tabChapter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabChapter.AutoScrollMargin")));
			this.tabChapter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabChapter.AutoScrollMinSize")));
			this.tabChapter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabChapter.BackgroundImage")));
			this.tabChapter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabChapter.Dock")));
			this.tabChapter.Enabled = ((bool)(resources.GetObject("tabChapter.Enabled")));
			this.tabChapter.Font = ((System.Drawing.Font)(resources.GetObject("tabChapter.Font")));
			this.tabChapter.ImageIndex = ((int)(resources.GetObject("tabChapter.ImageIndex")));
			this.tabChapter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabChapter.ImeMode")));
			this.tabChapter.Location = ((System.Drawing.Point)(resources.GetObject("tabChapter.Location")));
			this.tabChapter.Name = "tabChapter";
			this.tabChapter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabChapter.RightToLeft")));
			this.tabChapter.Size = ((System.Drawing.Size)(resources.GetObject("tabChapter.Size")));
			this.tabChapter.TabIndex = ((int)(resources.GetObject("tabChapter.TabIndex")));
			this.tabChapter.Text = resources.GetString("tabChapter.Text");
			this.tabChapter.ToolTipText = resources.GetString("tabChapter.ToolTipText");
			this.tabChapter.Visible = ((bool)(resources.GetObject("tabChapter.Visible")));
			// 
			// butStart2
			// 
			this.butStart2.AccessibleDescription = ((string)(resources.GetObject("butStart2.AccessibleDescription")));
			this.butStart2.AccessibleName = ((string)(resources.GetObject("butStart2.AccessibleName")));
			this.butStart2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butStart2.Anchor")));
			this.butStart2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butStart2.BackgroundImage")));
			this.butStart2.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.butStart2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butStart2.Dock")));
			this.butStart2.Enabled = ((bool)(resources.GetObject("butStart2.Enabled")));
			this.errorProviderFileExists.SetError(this.butStart2, ((string)(resources.GetObject("butStart2.Error"))));
			this.butStart2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butStart2.FlatStyle")));
			this.butStart2.Font = ((System.Drawing.Font)(resources.GetObject("butStart2.Font")));
			this.errorProviderFileExists.SetIconAlignment(this.butStart2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butStart2.IconAlignment"))));
			this.errorProviderFileExists.SetIconPadding(this.butStart2, ((int)(resources.GetObject("butStart2.IconPadding"))));
			this.butStart2.Image = ((System.Drawing.Image)(resources.GetObject("butStart2.Image")));
			this.butStart2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butStart2.ImageAlign")));
			this.butStart2.ImageIndex = ((int)(resources.GetObject("butStart2.ImageIndex")));
			this.butStart2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butStart2.ImeMode")));
			this.butStart2.Location = ((System.Drawing.Point)(resources.GetObject("butStart2.Location")));
			this.butStart2.Name = "butStart2";
			this.butStart2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butStart2.RightToLeft")));
			this.butStart2.Size = ((System.Drawing.Size)(resources.GetObject("butStart2.Size")));
			this.butStart2.TabIndex = ((int)(resources.GetObject("butStart2.TabIndex")));
			this.butStart2.Text = resources.GetString("butStart2.Text");
			this.butStart2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butStart2.TextAlign")));
			this.butStart2.Visible = ((bool)(resources.GetObject("butStart2.Visible")));
			// 
			// folderBrowserOutput
			// 
			this.folderBrowserOutput.Description = resources.GetString("folderBrowserOutput.Description");
			this.folderBrowserOutput.SelectedPath = resources.GetString("folderBrowserOutput.SelectedPath");
			// 
			// saveVideoDialog
			// 
			this.saveVideoDialog.DefaultExt = "mpv";
			this.saveVideoDialog.Filter = ((string)(configurationAppSettings.GetValue("VideoDialog.Filter", typeof(string))));
			this.saveVideoDialog.Title = resources.GetString("saveVideoDialog.Title");
			// 
			// CutDialog
			// 
			this.AcceptButton = this.butStart;
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.butCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.butStart2);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butStart);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CutDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CutDialog_Closing);
			this.Load += new System.EventHandler(this.CutDialog_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void CutDialog_Load(object sender, System.EventArgs e)
		{
            // The base name comes from the state file if one exists, otherwise from the first
            // cut's video. For example, a state file "C:\rec\show.state" gives "show_cut" plus the
            // stream extension.
            if (State.StateFileName == String.Empty)
            {
                tbOutputFile.Text = Path.GetFileNameWithoutExtension(State.Cuts[0].VideoName);
            }
            else
            {
                tbOutputFile.Text = Path.GetFileNameWithoutExtension(State.StateFileName);
            }

			tbOutputFile.Text += "_cut" + ((Zenrario.AVStreams.BasicPacketStream)State.Cuts[0].VideoStream).StreamExtension;

			recentOutputPaths.Entries = Configuration.Settings.CurrentSettings.MRUOutputPathsEntries;
			// An empty list is seeded with the temp directory so that the combo always offers a
			// folder.
			if (recentOutputPaths.Entries.Count == 0)
			{
				recentOutputPaths.AddItem(Configuration.Settings.CurrentSettings.TempDir);
			}

			recentOutputPaths.FillRecentList(comboOutputPath);

			// Runs the name checks once so the exists-icon reflects the proposed name. The null
			// event args are never touched because validateCancel is false here.
			tbOutputFile_Validating(tbOutputFile, null);

			cutParamControl.LoadData();
			encodingControl.LoadData();
			muxingControl.LoadData();
			chapterControl.LoadData();

			// The aspect-ratio option is enabled only when the first sequence header of the first
			// cut's MPEG video carries a sequence extension.
			cutParamControl.NewAspectRatioEnabled = ((Zenrario.AVStreams.Mpeg12Video)State.Cuts[0].VideoStream).Sequence0.sequence_extension_exist;

			// Takes the root of the full output path, e.g. "D:\out\show_cut.mpv" gives "D:\".
			RetrieveFreeDriveSpace(Path.GetPathRoot(CutFileName));
		}

		private void butSelectOutput_Click(object sender, System.EventArgs e)
		{
			// The folder browser opens at the current combo text. A confirmed folder goes to the
			// front of the recent list and the combo is refilled.
			folderBrowserOutput.SelectedPath = comboOutputPath.Text;

			if (folderBrowserOutput.ShowDialog() == DialogResult.OK)
			{
				recentOutputPaths.AddItem(folderBrowserOutput.SelectedPath);
				recentOutputPaths.FillRecentList(comboOutputPath);
			}
		}

		private void butSelectOutputFile_Click(object sender, System.EventArgs e)
		{
			//Select the file to save to
			saveVideoDialog.FileName = CutFileName;

			if (saveVideoDialog.ShowDialog() == DialogResult.OK)
			{
				// Add the directory to the recent list
				recentOutputPaths.AddItem(Path.GetDirectoryName(saveVideoDialog.FileName));
				recentOutputPaths.FillRecentList(comboOutputPath);
				tbOutputFile.Text = Path.GetFileName(saveVideoDialog.FileName);
			}
		}


		/// <summary>
		/// Joins the folder and the file name, adding defaultExtension only when the name lacks
		/// one. For example, "D:\out" and "show_cut" give "D:\out\show_cut" plus the extension,
		/// while "show_cut.mpg" is kept as typed.
		/// </summary>
		public string CutFileName
		{
			get
			{
				string file = Path.Combine(comboOutputPath.Text , tbOutputFile.Text);
				if (!Path.HasExtension(file))
				{
					file = file + defaultExtension;
				}
				return file;
			}
		}

		private void CutDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Both start buttons (OK and Yes) close through this path. Cancel skips every check
			// and saves nothing.
			if (DialogResult==DialogResult.OK || DialogResult == DialogResult.Yes)
			{
				try
				{
					// The Validating handlers only set e.Cancel while this flag is set, so
					// ValidateChildren() can hold the dialog open on close but never traps focus while
					// the user edits (Mono does not implement Validate()). The finally block clears
					// both flags even when a check bails out early.
					validateCancel = true;
					muxingControl.ValidateCancel = true;
					if (!ValidateChildren())
					{
						e.Cancel = true;
						return;
					}
				
					// Check to see if the file will be over-written...
					if (File.Exists(CutFileName))
					{
						if (MessageBox.Show(
							StringResources.Resource.CurrentResource.FormatMessage("FILE_EXIST_OVERWRITE",CutFileName),
							StringResources.Resource.CurrentResource["ATTENTION"],
							MessageBoxButtons.YesNo)==DialogResult.No)
						{
							e.Cancel = true;
							return;
						}
					}

					// Settings are written back only after validation and the overwrite prompt
					// have both passed.
					Configuration.Settings.CurrentSettings.MRUOutputPathsEntries= recentOutputPaths.Entries;
					cutParamControl.UnLoadData();
					encodingControl.UnLoadData();
					muxingControl.UnLoadData();
					chapterControl.UnLoadData();
				}
				finally
				{
					validateCancel = false;
					muxingControl.ValidateCancel = false;
				}
			}
		}

		/// <summary>
		/// Also wired to butSelectOutput. A blank name, or one containing a path separator or
		/// wildcard character, is rejected. An existing file only sets an error icon here, because
		/// the overwrite prompt happens on closing.
		/// </summary>
		private void tbOutputFile_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Make sure we got a real regular a regular filename, not a wildfile
			if( tbOutputFile.Text.Trim() == String.Empty || tbOutputFile.Text.IndexOfAny(new Char[]{'\\','/',':','*','?','"','<','>','|'}) > -1 )
			{
				MessageBox.Show(StringResources.Resource.CurrentResource["FILENAME_NOT_VALID"], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				
				if (validateCancel)
				{
					e.Cancel = true;
				}
				return;
			}
						
			//Check to see if the filename already exists
			string fileName = CutFileName;
			
			// The error provider marks the text box but never cancels validation.
			if (File.Exists(fileName))
			{
				errorProviderFileExists.SetError(tbOutputFile, StringResources.Resource.CurrentResource.FormatMessage("FILE_EXIST",fileName));
			}
			else
			{
				errorProviderFileExists.SetError(tbOutputFile, String.Empty);
			}
			
			// Check to that the file is not the same as the input and not going to overwrite any
			// files that are currently being used by another cut..
 
			fileName = ((Zenrario.AVStreams.BasicPacketStream)State.VideoStream).StreamName.ToLower();
			// Compares case-insensitively against the source stream and then every cut's video.
			// Any match clears isOk through &=. At this point fileName holds the source stream
			// name, and that is what the in-use message reports.
			bool isOk = (fileName != CutFileName.ToLower());
			foreach (Zenrario.Algorithms.CutPoint cut in State.Cuts)
			{
				isOk &= (cut.VideoName.ToLower() != CutFileName.ToLower());
			}
			if (!isOk)
			{
				MessageBox.Show(
					StringResources.Resource.CurrentResource.FormatMessage("FILE_IS_IN_USE",fileName),
					this.Text,
					MessageBoxButtons.OK,
					MessageBoxIcon.Stop);
				if (validateCancel)
				{
					e.Cancel = true;
				}
			}
		}



		/// <summary>
		/// Picking a folder from the list promotes it in the recent list and refreshes the
		/// free-space label for its drive.
		/// </summary>
		private void comboOutputPath_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			recentOutputPaths.AddItem(comboOutputPath.Text);

            RetrieveFreeDriveSpace(Path.GetPathRoot(comboOutputPath.Text));
		}

		/// <summary>
		/// Empty text passes silently. An existing folder is recorded, and a missing one raises a
		/// message that blocks only during closing.
		/// </summary>
		private void comboOutputPath_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (comboOutputPath.Text.Trim() != String.Empty)
			{
				if (Directory.Exists(comboOutputPath.Text))
				{
					recentOutputPaths.AddItem(comboOutputPath.Text);
					recentOutputPaths.FillRecentList(comboOutputPath);
				}
				else
				{
					MessageBox.Show(
						StringResources.Resource.CurrentResource.FormatMessage("PATH_NOT_EXIST", comboOutputPath.Text),
						this.Text,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
					if (validateCancel)
					{
						e.Cancel = true;
					}

				}

			}
			
		}

		/// <summary>
		/// A relative path has an empty root and shows as unknown. A root is upper-cased and given
		/// a trailing backslash, e.g. "d:" becomes "D:\".
		/// </summary>
		private void RetrieveFreeDriveSpace(string drive)
		{
			try
			{
				if (drive == null || drive == String.Empty)
				{
					lblFreeSpace.Text = StringResources.Resource.CurrentResource["UNKNOWN_DRIVE"];
					return;
				}
				drive = drive.ToUpper();
				if (!drive.EndsWith("\\"))
				{
					drive = drive + "\\";
				}
				ulong FreeBytesAvailable = 0;
				ulong TotalNumberOfBytes = 0;
				ulong TotalNumberOfFreeBytes = 0;
				GetDiskFreeSpaceEx(drive,
					out FreeBytesAvailable,
					out TotalNumberOfBytes,
					out  TotalNumberOfFreeBytes);

				// Divides by 1024^3, e.g. 53687091200 free bytes shows "D:\ 50.00 GB".
				lblFreeSpace.Text = String.Format("{0} {1:N2} GB", drive, ((decimal) TotalNumberOfFreeBytes) / (decimal)(1024*1024*(ulong)1024));
			}
			catch
			{
				// Reached on any exception, for example when Kernel32 cannot be loaded.
				lblFreeSpace.Text = String.Format("{0} {1}", drive, StringResources.Resource.CurrentResource["UNKNOWN_DRIVE"]);
			}

		}
	}
}
