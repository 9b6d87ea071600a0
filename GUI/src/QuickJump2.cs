/*
 * Shows a dialog with a grid of thumbnails taken at fixed time steps through an MPEG-1/2 video, so
 * the user can page through it, pick a position, set markers or save the thumbnails. On Load the
 * grid size comes from the settings or from the screen's working area, and the picture boxes and
 * labels are created. A background thread then works out each cell's frame, snapped to an I-frame,
 * and hands each decode to the UI thread through Invoke. The paging and Apply buttons start a new
 * thread only when the previous one has finished. Selecting a picture or closing the form stops
 * the thread through a pair of ManualResetEvents, and the caller reads the results from
 * NewPosition and Marker.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Configuration;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Zenrario.AVStreams;
using Zenrario.Common;
using Configuration;

namespace GUI
{
    public class QuickJump2 : Form
    {
        private System.Windows.Forms.Button butRight;
        private System.Windows.Forms.Button butLeft;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.NumericUpDown numQuickDistance;
        /// <summary>
        /// Frame number shown in each grid cell, in the same row-major order as pictures; the
        /// worker thread fills it, and SelectPosition and menuSetMarker read it.
        /// </summary>
        private int[] picture_pos;
        private Zenrario.AVStreams.Mpeg12Video videoStream;
        private System.Windows.Forms.Button butSaveAllFrames;
        private System.Windows.Forms.Button butClose;
        /// <summary>
        /// Grid PictureBoxes in row-major order; UpdateImage also uses each box as its lock object.
        /// </summary>
        private ArrayList pictures = new ArrayList();
        private readonly Size PictureSize = new Size(172, 129);
        private readonly Size TextBoxSize = new Size(192, 16);
        /// <summary>
        /// Each grid cell takes AreaSize: the picture at the top, then the timecode label below it
        /// (129 + 16 = 145 of the 160 pixels in height).
        /// </summary>
        private readonly Size AreaSize = new Size(192, 160);
        private System.ComponentModel.Container components;

        /// <summary>
        /// First frame of the page on view; after a selection it holds the chosen frame, which
        /// NewPosition returns.
        /// </summary>
        private int videoPosition;
        /// <summary>
        /// Fixed starting frame that each label's signed offset is measured from.
        /// </summary>
        private int viewStartPosition;
        /// <summary>
        /// Frames between neighbouring cells, used only for paging and enabling the buttons.
        /// </summary>
        private int distance;
        private System.Windows.Forms.Panel panelControls;
        private VideoDecoder decoder;
        private ArrayList timecodes = new ArrayList();
        private delegate void UpdateImageDelgate(int index, int position);
        private Thread worker;
        private UpdateImageDelgate ImageUpdateCallBack;
        private ManualResetEvent eventStopThread;
        private ManualResetEvent eventThreadStopped;

        /// <summary>
        /// The stream must be an Mpeg12Video, or the cast throws InvalidCastException after the
        /// decoder has already been created.
        /// </summary>
        public QuickJump2(Zenrario.AVStreams.BasicVideoStream videostream, int startPosition, int step)
        {
            InitializeComponent();

            decoder = VideoDecoder.Create(videostream, Configuration.ConversionType.NoConversion);
            videoStream = (Zenrario.AVStreams.Mpeg12Video)videostream;
            numQuickDistance.Value = step;
            // The frame rate is rounded to a whole number, so step 2 at 25 fps gives 50 frames,
            // and at 29.97 fps gives (int)30.47 = 30, so 60 frames.
            distance = step * (int)(videoStream.FramesPerSecond + 0.5M);
            videoPosition = viewStartPosition = startPosition;
            ImageUpdateCallBack = new UpdateImageDelgate(UpdateImage);
            eventStopThread = new ManualResetEvent(false);
            eventThreadStopped = new ManualResetEvent(false);
        }

        /// <summary>
        /// Each image decoded into a picture box belongs to this form, so it is disposed here
        /// together with the decoder.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                foreach (PictureBox pb in pictures)
                {
                    if (pb != null && pb.Image != null)
                    {
                        pb.Image.Dispose();
                        pb.Image = null;
                    }
                }
                decoder.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuickJump2));
            System.Configuration.AppSettingsReader configurationAppSettings = new System.Configuration.AppSettingsReader();
            this.panelControls = new System.Windows.Forms.Panel();
            this.butSaveAllFrames = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.butLeft = new System.Windows.Forms.Button();
            this.butRight = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numQuickDistance = new System.Windows.Forms.NumericUpDown();
            this.buttonApply = new System.Windows.Forms.Button();
            this.panelButton2 = new System.Windows.Forms.Panel();
            this.butRight2 = new System.Windows.Forms.Button();
            this.butLeft2 = new System.Windows.Forms.Button();
            this.saveFrameDialog = new System.Windows.Forms.SaveFileDialog();
            this.pictureMenu = new System.Windows.Forms.ContextMenu();
            this.menuSetMarker = new System.Windows.Forms.MenuItem();
            this.panelControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQuickDistance)).BeginInit();
            this.panelButton2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.AccessibleDescription = resources.GetString("panelControls.AccessibleDescription");
            this.panelControls.AccessibleName = resources.GetString("panelControls.AccessibleName");
            this.panelControls.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelControls.Anchor")));
            this.panelControls.AutoScroll = ((bool)(resources.GetObject("panelControls.AutoScroll")));
            this.panelControls.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelControls.AutoScrollMargin")));
            this.panelControls.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelControls.AutoScrollMinSize")));
            this.panelControls.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelControls.BackgroundImage")));
            this.panelControls.Controls.Add(this.butSaveAllFrames);
            this.panelControls.Controls.Add(this.butClose);
            this.panelControls.Controls.Add(this.butLeft);
            this.panelControls.Controls.Add(this.butRight);
            this.panelControls.Controls.Add(this.label17);
            this.panelControls.Controls.Add(this.label18);
            this.panelControls.Controls.Add(this.numQuickDistance);
            this.panelControls.Controls.Add(this.buttonApply);
            this.panelControls.Controls.Add(this.panelButton2);
            this.panelControls.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelControls.Dock")));
            this.panelControls.Enabled = ((bool)(resources.GetObject("panelControls.Enabled")));
            this.panelControls.Font = ((System.Drawing.Font)(resources.GetObject("panelControls.Font")));
            this.panelControls.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelControls.ImeMode")));
            this.panelControls.Location = ((System.Drawing.Point)(resources.GetObject("panelControls.Location")));
            this.panelControls.Name = "panelControls";
            this.panelControls.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelControls.RightToLeft")));
            this.panelControls.Size = ((System.Drawing.Size)(resources.GetObject("panelControls.Size")));
            this.panelControls.TabIndex = ((int)(resources.GetObject("panelControls.TabIndex")));
            this.panelControls.Text = resources.GetString("panelControls.Text");
            this.panelControls.Visible = ((bool)(resources.GetObject("panelControls.Visible")));
            // 
            // butSaveAllFrames
            // 
            this.butSaveAllFrames.AccessibleDescription = resources.GetString("butSaveAllFrames.AccessibleDescription");
            this.butSaveAllFrames.AccessibleName = resources.GetString("butSaveAllFrames.AccessibleName");
            this.butSaveAllFrames.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butSaveAllFrames.Anchor")));
            this.butSaveAllFrames.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butSaveAllFrames.BackgroundImage")));
            this.butSaveAllFrames.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butSaveAllFrames.Dock")));
            this.butSaveAllFrames.Enabled = ((bool)(resources.GetObject("butSaveAllFrames.Enabled")));
            this.butSaveAllFrames.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butSaveAllFrames.FlatStyle")));
            this.butSaveAllFrames.Font = ((System.Drawing.Font)(resources.GetObject("butSaveAllFrames.Font")));
            this.butSaveAllFrames.Image = ((System.Drawing.Image)(resources.GetObject("butSaveAllFrames.Image")));
            this.butSaveAllFrames.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSaveAllFrames.ImageAlign")));
            this.butSaveAllFrames.ImageIndex = ((int)(resources.GetObject("butSaveAllFrames.ImageIndex")));
            this.butSaveAllFrames.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butSaveAllFrames.ImeMode")));
            this.butSaveAllFrames.Location = ((System.Drawing.Point)(resources.GetObject("butSaveAllFrames.Location")));
            this.butSaveAllFrames.Name = "butSaveAllFrames";
            this.butSaveAllFrames.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butSaveAllFrames.RightToLeft")));
            this.butSaveAllFrames.Size = ((System.Drawing.Size)(resources.GetObject("butSaveAllFrames.Size")));
            this.butSaveAllFrames.TabIndex = ((int)(resources.GetObject("butSaveAllFrames.TabIndex")));
            this.butSaveAllFrames.Text = resources.GetString("butSaveAllFrames.Text");
            this.butSaveAllFrames.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butSaveAllFrames.TextAlign")));
            this.butSaveAllFrames.Visible = ((bool)(resources.GetObject("butSaveAllFrames.Visible")));
            this.butSaveAllFrames.Click += new System.EventHandler(this.butSaveAllFrames_Click);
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
            // butLeft
            // 
            this.butLeft.AccessibleDescription = resources.GetString("butLeft.AccessibleDescription");
            this.butLeft.AccessibleName = resources.GetString("butLeft.AccessibleName");
            this.butLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butLeft.Anchor")));
            this.butLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butLeft.BackgroundImage")));
            this.butLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butLeft.Dock")));
            this.butLeft.Enabled = ((bool)(resources.GetObject("butLeft.Enabled")));
            this.butLeft.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butLeft.FlatStyle")));
            this.butLeft.Font = ((System.Drawing.Font)(resources.GetObject("butLeft.Font")));
            this.butLeft.Image = ((System.Drawing.Image)(resources.GetObject("butLeft.Image")));
            this.butLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butLeft.ImageAlign")));
            this.butLeft.ImageIndex = ((int)(resources.GetObject("butLeft.ImageIndex")));
            this.butLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butLeft.ImeMode")));
            this.butLeft.Location = ((System.Drawing.Point)(resources.GetObject("butLeft.Location")));
            this.butLeft.Name = "butLeft";
            this.butLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butLeft.RightToLeft")));
            this.butLeft.Size = ((System.Drawing.Size)(resources.GetObject("butLeft.Size")));
            this.butLeft.TabIndex = ((int)(resources.GetObject("butLeft.TabIndex")));
            this.butLeft.Text = resources.GetString("butLeft.Text");
            this.butLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butLeft.TextAlign")));
            this.butLeft.Visible = ((bool)(resources.GetObject("butLeft.Visible")));
            this.butLeft.Click += new System.EventHandler(this.butLeft_Click);
            // 
            // butRight
            // 
            this.butRight.AccessibleDescription = resources.GetString("butRight.AccessibleDescription");
            this.butRight.AccessibleName = resources.GetString("butRight.AccessibleName");
            this.butRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butRight.Anchor")));
            this.butRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butRight.BackgroundImage")));
            this.butRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butRight.Dock")));
            this.butRight.Enabled = ((bool)(resources.GetObject("butRight.Enabled")));
            this.butRight.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butRight.FlatStyle")));
            this.butRight.Font = ((System.Drawing.Font)(resources.GetObject("butRight.Font")));
            this.butRight.Image = ((System.Drawing.Image)(resources.GetObject("butRight.Image")));
            this.butRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butRight.ImageAlign")));
            this.butRight.ImageIndex = ((int)(resources.GetObject("butRight.ImageIndex")));
            this.butRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butRight.ImeMode")));
            this.butRight.Location = ((System.Drawing.Point)(resources.GetObject("butRight.Location")));
            this.butRight.Name = "butRight";
            this.butRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butRight.RightToLeft")));
            this.butRight.Size = ((System.Drawing.Size)(resources.GetObject("butRight.Size")));
            this.butRight.TabIndex = ((int)(resources.GetObject("butRight.TabIndex")));
            this.butRight.Text = resources.GetString("butRight.Text");
            this.butRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butRight.TextAlign")));
            this.butRight.Visible = ((bool)(resources.GetObject("butRight.Visible")));
            this.butRight.Click += new System.EventHandler(this.butRight_Click);
            // 
            // label17
            // 
            this.label17.AccessibleDescription = resources.GetString("label17.AccessibleDescription");
            this.label17.AccessibleName = resources.GetString("label17.AccessibleName");
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label17.Anchor")));
            this.label17.AutoSize = ((bool)(resources.GetObject("label17.AutoSize")));
            this.label17.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label17.Dock")));
            this.label17.Enabled = ((bool)(resources.GetObject("label17.Enabled")));
            this.label17.Font = ((System.Drawing.Font)(resources.GetObject("label17.Font")));
            this.label17.Image = ((System.Drawing.Image)(resources.GetObject("label17.Image")));
            this.label17.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label17.ImageAlign")));
            this.label17.ImageIndex = ((int)(resources.GetObject("label17.ImageIndex")));
            this.label17.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label17.ImeMode")));
            this.label17.Location = ((System.Drawing.Point)(resources.GetObject("label17.Location")));
            this.label17.Name = "label17";
            this.label17.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label17.RightToLeft")));
            this.label17.Size = ((System.Drawing.Size)(resources.GetObject("label17.Size")));
            this.label17.TabIndex = ((int)(resources.GetObject("label17.TabIndex")));
            this.label17.Text = resources.GetString("label17.Text");
            this.label17.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label17.TextAlign")));
            this.label17.Visible = ((bool)(resources.GetObject("label17.Visible")));
            // 
            // label18
            // 
            this.label18.AccessibleDescription = resources.GetString("label18.AccessibleDescription");
            this.label18.AccessibleName = resources.GetString("label18.AccessibleName");
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label18.Anchor")));
            this.label18.AutoSize = ((bool)(resources.GetObject("label18.AutoSize")));
            this.label18.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label18.Dock")));
            this.label18.Enabled = ((bool)(resources.GetObject("label18.Enabled")));
            this.label18.Font = ((System.Drawing.Font)(resources.GetObject("label18.Font")));
            this.label18.Image = ((System.Drawing.Image)(resources.GetObject("label18.Image")));
            this.label18.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label18.ImageAlign")));
            this.label18.ImageIndex = ((int)(resources.GetObject("label18.ImageIndex")));
            this.label18.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label18.ImeMode")));
            this.label18.Location = ((System.Drawing.Point)(resources.GetObject("label18.Location")));
            this.label18.Name = "label18";
            this.label18.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label18.RightToLeft")));
            this.label18.Size = ((System.Drawing.Size)(resources.GetObject("label18.Size")));
            this.label18.TabIndex = ((int)(resources.GetObject("label18.TabIndex")));
            this.label18.Text = resources.GetString("label18.Text");
            this.label18.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label18.TextAlign")));
            this.label18.Visible = ((bool)(resources.GetObject("label18.Visible")));
            // 
            // numQuickDistance
            // 
            this.numQuickDistance.AccessibleDescription = resources.GetString("numQuickDistance.AccessibleDescription");
            this.numQuickDistance.AccessibleName = resources.GetString("numQuickDistance.AccessibleName");
            this.numQuickDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numQuickDistance.Anchor")));
            this.numQuickDistance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numQuickDistance.Dock")));
            this.numQuickDistance.Enabled = ((bool)(resources.GetObject("numQuickDistance.Enabled")));
            this.numQuickDistance.Font = ((System.Drawing.Font)(resources.GetObject("numQuickDistance.Font")));
            this.numQuickDistance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numQuickDistance.ImeMode")));
            this.numQuickDistance.Location = ((System.Drawing.Point)(resources.GetObject("numQuickDistance.Location")));
            this.numQuickDistance.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numQuickDistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQuickDistance.Name = "numQuickDistance";
            this.numQuickDistance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numQuickDistance.RightToLeft")));
            this.numQuickDistance.Size = ((System.Drawing.Size)(resources.GetObject("numQuickDistance.Size")));
            this.numQuickDistance.TabIndex = ((int)(resources.GetObject("numQuickDistance.TabIndex")));
            this.numQuickDistance.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numQuickDistance.TextAlign")));
            this.numQuickDistance.ThousandsSeparator = ((bool)(resources.GetObject("numQuickDistance.ThousandsSeparator")));
            this.numQuickDistance.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numQuickDistance.UpDownAlign")));
            this.numQuickDistance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQuickDistance.Visible = ((bool)(resources.GetObject("numQuickDistance.Visible")));
            // 
            // buttonApply
            // 
            this.buttonApply.AccessibleDescription = resources.GetString("buttonApply.AccessibleDescription");
            this.buttonApply.AccessibleName = resources.GetString("buttonApply.AccessibleName");
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonApply.Anchor")));
            this.buttonApply.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonApply.BackgroundImage")));
            this.buttonApply.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonApply.Dock")));
            this.buttonApply.Enabled = ((bool)(resources.GetObject("buttonApply.Enabled")));
            this.buttonApply.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonApply.FlatStyle")));
            this.buttonApply.Font = ((System.Drawing.Font)(resources.GetObject("buttonApply.Font")));
            this.buttonApply.Image = ((System.Drawing.Image)(resources.GetObject("buttonApply.Image")));
            this.buttonApply.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonApply.ImageAlign")));
            this.buttonApply.ImageIndex = ((int)(resources.GetObject("buttonApply.ImageIndex")));
            this.buttonApply.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonApply.ImeMode")));
            this.buttonApply.Location = ((System.Drawing.Point)(resources.GetObject("buttonApply.Location")));
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonApply.RightToLeft")));
            this.buttonApply.Size = ((System.Drawing.Size)(resources.GetObject("buttonApply.Size")));
            this.buttonApply.TabIndex = ((int)(resources.GetObject("buttonApply.TabIndex")));
            this.buttonApply.Text = resources.GetString("buttonApply.Text");
            this.buttonApply.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonApply.TextAlign")));
            this.buttonApply.Visible = ((bool)(resources.GetObject("buttonApply.Visible")));
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // panelButton2
            // 
            this.panelButton2.AccessibleDescription = resources.GetString("panelButton2.AccessibleDescription");
            this.panelButton2.AccessibleName = resources.GetString("panelButton2.AccessibleName");
            this.panelButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelButton2.Anchor")));
            this.panelButton2.AutoScroll = ((bool)(resources.GetObject("panelButton2.AutoScroll")));
            this.panelButton2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelButton2.AutoScrollMargin")));
            this.panelButton2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelButton2.AutoScrollMinSize")));
            this.panelButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelButton2.BackgroundImage")));
            this.panelButton2.Controls.Add(this.butRight2);
            this.panelButton2.Controls.Add(this.butLeft2);
            this.panelButton2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelButton2.Dock")));
            this.panelButton2.Enabled = ((bool)(resources.GetObject("panelButton2.Enabled")));
            this.panelButton2.Font = ((System.Drawing.Font)(resources.GetObject("panelButton2.Font")));
            this.panelButton2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelButton2.ImeMode")));
            this.panelButton2.Location = ((System.Drawing.Point)(resources.GetObject("panelButton2.Location")));
            this.panelButton2.Name = "panelButton2";
            this.panelButton2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelButton2.RightToLeft")));
            this.panelButton2.Size = ((System.Drawing.Size)(resources.GetObject("panelButton2.Size")));
            this.panelButton2.TabIndex = ((int)(resources.GetObject("panelButton2.TabIndex")));
            this.panelButton2.Text = resources.GetString("panelButton2.Text");
            this.panelButton2.Visible = ((bool)(resources.GetObject("panelButton2.Visible")));
            // 
            // butRight2
            // 
            this.butRight2.AccessibleDescription = resources.GetString("butRight2.AccessibleDescription");
            this.butRight2.AccessibleName = resources.GetString("butRight2.AccessibleName");
            this.butRight2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butRight2.Anchor")));
            this.butRight2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butRight2.BackgroundImage")));
            this.butRight2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butRight2.Dock")));
            this.butRight2.Enabled = ((bool)(resources.GetObject("butRight2.Enabled")));
            this.butRight2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butRight2.FlatStyle")));
            this.butRight2.Font = ((System.Drawing.Font)(resources.GetObject("butRight2.Font")));
            this.butRight2.Image = ((System.Drawing.Image)(resources.GetObject("butRight2.Image")));
            this.butRight2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butRight2.ImageAlign")));
            this.butRight2.ImageIndex = ((int)(resources.GetObject("butRight2.ImageIndex")));
            this.butRight2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butRight2.ImeMode")));
            this.butRight2.Location = ((System.Drawing.Point)(resources.GetObject("butRight2.Location")));
            this.butRight2.Name = "butRight2";
            this.butRight2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butRight2.RightToLeft")));
            this.butRight2.Size = ((System.Drawing.Size)(resources.GetObject("butRight2.Size")));
            this.butRight2.TabIndex = ((int)(resources.GetObject("butRight2.TabIndex")));
            this.butRight2.Text = resources.GetString("butRight2.Text");
            this.butRight2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butRight2.TextAlign")));
            this.butRight2.Visible = ((bool)(resources.GetObject("butRight2.Visible")));
            this.butRight2.Click += new System.EventHandler(this.butRight2_Click);
            // 
            // butLeft2
            // 
            this.butLeft2.AccessibleDescription = resources.GetString("butLeft2.AccessibleDescription");
            this.butLeft2.AccessibleName = resources.GetString("butLeft2.AccessibleName");
            this.butLeft2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butLeft2.Anchor")));
            this.butLeft2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butLeft2.BackgroundImage")));
            this.butLeft2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butLeft2.Dock")));
            this.butLeft2.Enabled = ((bool)(resources.GetObject("butLeft2.Enabled")));
            this.butLeft2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butLeft2.FlatStyle")));
            this.butLeft2.Font = ((System.Drawing.Font)(resources.GetObject("butLeft2.Font")));
            this.butLeft2.Image = ((System.Drawing.Image)(resources.GetObject("butLeft2.Image")));
            this.butLeft2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butLeft2.ImageAlign")));
            this.butLeft2.ImageIndex = ((int)(resources.GetObject("butLeft2.ImageIndex")));
            this.butLeft2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butLeft2.ImeMode")));
            this.butLeft2.Location = ((System.Drawing.Point)(resources.GetObject("butLeft2.Location")));
            this.butLeft2.Name = "butLeft2";
            this.butLeft2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butLeft2.RightToLeft")));
            this.butLeft2.Size = ((System.Drawing.Size)(resources.GetObject("butLeft2.Size")));
            this.butLeft2.TabIndex = ((int)(resources.GetObject("butLeft2.TabIndex")));
            this.butLeft2.Text = resources.GetString("butLeft2.Text");
            this.butLeft2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butLeft2.TextAlign")));
            this.butLeft2.Visible = ((bool)(resources.GetObject("butLeft2.Visible")));
            this.butLeft2.Click += new System.EventHandler(this.butLeft2_Click);
            // 
            // saveFrameDialog
            // 
            this.saveFrameDialog.Filter = ((string)(configurationAppSettings.GetValue("saveFrameDialog.Filter", typeof(string))));
            this.saveFrameDialog.Title = resources.GetString("saveFrameDialog.Title");
            // 
            // pictureMenu
            // 
            this.pictureMenu.MenuItems.AddRange(new MenuItem[] {
            this.menuSetMarker});
            this.pictureMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureMenu.RightToLeft")));
            this.pictureMenu.Popup += new System.EventHandler(this.pictureMenu_Popup);
            // 
            // menuSetMarker
            // 
            this.menuSetMarker.Enabled = ((bool)(resources.GetObject("menuSetMarker.Enabled")));
            this.menuSetMarker.Index = 0;
            this.menuSetMarker.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuSetMarker.Shortcut")));
            this.menuSetMarker.ShowShortcut = ((bool)(resources.GetObject("menuSetMarker.ShowShortcut")));
            this.menuSetMarker.Text = resources.GetString("menuSetMarker.Text");
            this.menuSetMarker.Visible = ((bool)(resources.GetObject("menuSetMarker.Visible")));
            this.menuSetMarker.Click += new System.EventHandler(this.menuSetMarker_Click);
            // 
            // QuickJump2
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.butClose;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.panelControls);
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
            this.Name = "QuickJump2";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Closing += new System.ComponentModel.CancelEventHandler(this.QuickJump2_Closing);
            this.Load += new System.EventHandler(this.QuickJump2_Load);
            this.panelControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numQuickDistance)).EndInit();
            this.panelButton2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void QuickJump2_Load(object sender, System.EventArgs e)
        {
            decimal dpiScaleWidth = 1M;
            decimal dpiScaleHeight = 1M;

            if (Settings.CurrentSettings.DPIRescaling)
            {
                using (System.Drawing.Graphics g = CreateGraphics())
                {
                    // At 120 DPI the factor is 96/120 = 0.8, so the left border shrinks from 20 to
                    // 16 pixels.
                    dpiScaleWidth = 96M / (decimal)g.DpiX;
                    dpiScaleHeight = 96M / (decimal)g.DpiY;
                }
            }

            int x = Settings.CurrentSettings.QuickJumpX;
            {
                int borderWidth = (int)(dpiScaleWidth * (AreaSize.Width - PictureSize.Width));
                {
                    int borderHeight = (int)(20M * dpiScaleHeight);
                    int y;
                    Size s;
                    int i, j;
                    PictureBox pb;
                    Label tb;

                    // A negative column setting means as many columns as fit: a working area 1280
                    // pixels wide with a 20-pixel border gives 1260/192 = 6.
                    if (x < 0)
                    {
                        System.Drawing.Rectangle r = System.Windows.Forms.SystemInformation.WorkingArea;
                        x = (r.Width - borderWidth) / AreaSize.Width;
                    }
                    y = Settings.CurrentSettings.QuickJumpY;
                    // A negative row setting fits as many 160-pixel rows as the working-area
                    // height allows, after the control panel and top border are subtracted.
                    if (y < 0)
                    {
                        y = (int)(((decimal)System.Windows.Forms.SystemInformation.WorkingArea.Height
                            - (decimal)panelControls.Height * dpiScaleWidth - (decimal)borderHeight
                            ) / (decimal)AreaSize.Height);
                    }
                    // Width is the cell columns plus the left border; height is the cell rows, the
                    // top border and the control panel.
                    s = new Size(x * AreaSize.Width + borderWidth,
                        (int)((decimal)(y * AreaSize.Height + borderHeight)
                            + (decimal)panelControls.Height * dpiScaleWidth));
                    ClientSize = s;
                    if (dpiScaleWidth != 1M || dpiScaleHeight != 1M)
                    {
                        Font = new Font(Font.FontFamily, Font.Size * (float)dpiScaleWidth, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);
                        foreach (Control c in Controls)
                            GUIHelper.ScaleControl(this, c, dpiScaleWidth, dpiScaleHeight);
                    }

                    picture_pos = new int[x * y];
                    SuspendLayout();
                    
                    for (i = 0; i < y; i++)
                    {
                        for (j = 0; j < x; j++)
                        {
                            pb = new PictureBox();
                            pb.BackColor = Color.Blue;
                            pb.BorderStyle = BorderStyle.Fixed3D;
                            // Cell (row i, column j) sits one AreaSize step per index from the
                            // top-left borders, so 172 by 129 pictures leave a 20-pixel gap
                            // horizontally.
                            pb.Location = new Point(borderWidth + j * AreaSize.Width, borderHeight + i * AreaSize.Height);
                            pb.Size = PictureSize;
                            pb.SizeMode = PictureBoxSizeMode.StretchImage;
                            pb.DoubleClick += new EventHandler(SelectPosition);
                            pb.ContextMenu = pictureMenu;
                            tb = new Label();
                            tb.Size = TextBoxSize;
                            tb.Location = new Point(pb.Location.X, pb.Location.Y + pb.Size.Height);
                            tb.Font = new Font(tb.Font.FontFamily, 6.75F * (float)dpiScaleWidth, tb.Font.Style, tb.Font.Unit, tb.Font.GdiCharSet, tb.Font.GdiVerticalFont);
                            Controls.Add(pb);
                            Controls.Add(tb);
                            pictures.Add(pb);
                            timecodes.Add(tb);
                        }
                    }
                    ResumeLayout(false);
                    // EnableDisableControls must run after the grid exists, because the right-hand
                    // buttons depend on pictures.Count.
                    GUIHelper.CenterDialog(this);
                    EnableDisableControls();
                    StartShowThread();
                }
            }
        }

        public int NewPosition
        {
            get { return videoPosition; }
        }

        /// <summary>
        /// Double-click handler: only a cell that already has an image can be chosen, and
        /// DialogResult is set before the worker is stopped and the form closes.
        /// </summary>
        private void SelectPosition(object sender, EventArgs e)
        {
            int index = EventPicture(sender);
            if (((PictureBox)pictures[index]).Image != null)
            {
                videoPosition = picture_pos[index];
                DialogResult = DialogResult.OK;
                StopShowThread();
                Close();
            }
        }

        /// <summary>
        /// Both events are reset first; otherwise a stop signal left over from an earlier run would
        /// end the new thread at once.
        /// </summary>
        private void StartShowThread()
        {
            eventStopThread.Reset();
            eventThreadStopped.Reset();
            worker = new Thread(new ThreadStart(DisplayImages));
            worker.Name = "QuickJump";
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// The worker blocks in Invoke until the UI thread answers, so the wait runs in 100 ms
        /// slices with Application.DoEvents in between; waiting without pumping messages would
        /// deadlock. The loop also ends when the thread finishes on its own without setting
        /// eventThreadStopped.
        /// </summary>
        private void StopShowThread()
        {
            if (worker != null && worker.IsAlive)
            {
                eventStopThread.Set();
                while (worker.IsAlive)
                {
                    if (WaitHandle.WaitAll(new ManualResetEvent[1] { eventThreadStopped }, 100, true))
                        break;
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. A negative position clears the cell. Otherwise the decoder reuses
        /// the cell's existing bitmap; the box gets a new Image only when the decoder reports a
        /// size change, and is just repainted otherwise.
        /// </summary>
        private void UpdateImage(int index, int position)
        {
            if (position < 0)
            {
                if (((PictureBox)pictures[index]).Image != null)
                    ((PictureBox)pictures[index]).Image.Dispose();
                ((PictureBox)pictures[index]).Image = null;
                ((Label)timecodes[index]).Text = String.Empty;
                return;
            }
            Monitor.Enter(pictures[index]);
            try
            {
                Bitmap bmp = (Bitmap)((PictureBox)pictures[index]).Image;
                bool sizeChanged;

                decoder.GetPicture(position, ref bmp, false, out sizeChanged);
                if (sizeChanged)
                    ((PictureBox)pictures[index]).Image = bmp;
                else
                    ((PictureBox)pictures[index]).Invalidate();
            }
            finally
            {
                Monitor.Exit(pictures[index]);
            }

            System.Text.StringBuilder timecode = new System.Text.StringBuilder();
            timecode.Append(Helper.FramesToTimeAndPicString(position, videoStream.FramesPerSecond));
            // The label shows the absolute time and then the distance from viewStartPosition,
            // signed + or - so a page before the start reads as negative.
            if (position >= this.viewStartPosition)
            {
                DateTime ts = Helper.FramesToTime(position - this.viewStartPosition, videoStream.FramesPerSecond);
                timecode.AppendFormat(" [+{0}:{1:d2}:{2:d2},{3:d3}]", ts.Hour, ts.Minute, ts.Second, ts.Millisecond);
            }
            else
            {
                DateTime ts = Helper.FramesToTime(this.viewStartPosition - position, videoStream.FramesPerSecond);
                timecode.AppendFormat(" [-{0}:{1:d2}:{2:d2},{3:d3}]", ts.Hour, ts.Minute, ts.Second, ts.Millisecond);
            }
            ((Label)timecodes[index]).Text = timecode.ToString();
        }

        /// <summary>
        /// Called from the worker. Invoke blocks until UpdateImage has run; if the form handle is
        /// not yet created or is gone, the update is dropped.
        /// </summary>
        private void CallImageUpdate(int index, int position)
        {
            if (this.InvokeRequired)
            {
                if (this.Created)
                {
                    this.Invoke(this.ImageUpdateCallBack, new object[] { index, position });
                    Thread.Sleep(1);
                }
                return;
            }
            else
                this.UpdateImage(index, position);

        }

        /// <summary>
        /// Worker body. Cell i gets videoPosition + step × i × FramesPerSecond, using the unrounded
        /// rate: at position 1000, step 2 and 25 fps, cell 3 is frame 1150. Cells outside the
        /// stream are cleared; a frame that is not an I-frame is moved back to the previous
        /// I-frame. eventThreadStopped is set only when the thread is stopped early.
        /// </summary>
        private void DisplayImages()
        {
            int offset = 0;
            decimal step = numQuickDistance.Value;

            for (int i = 0; i < pictures.Count; i++)
            {
                // The stop request is checked once per cell, so a stop takes effect between
                // decodes.
                if (eventStopThread.WaitOne(0, true))
                {
                    eventThreadStopped.Set();
                    return;
                }
                int pos = this.videoPosition + (int)(step * (i + offset) * videoStream.FramesPerSecond);
                if (pos < 0 || pos >= videoStream.PicturesCount)
                    CallImageUpdate(i, -1);
                else
                {
                    if (videoStream.GetPicture(pos).picture_coding_type == (int)FrameType.I)
                        picture_pos[i] = pos;
                    else
                        picture_pos[i] = videoStream.CalculatePrevFramePos(pos, FrameType.I);
                    CallImageUpdate(i, picture_pos[i]);
                }
            }
        }

        private void QuickJump2_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            StopShowThread();
        }

        /// <summary>
        /// Right is enabled only while the first frame of the next page is inside the stream: 12
        /// cells × 50 frames from position 0 in a 500-frame stream gives 600, so Right is disabled.
        /// </summary>
        private void EnableDisableControls()
        {
            butLeft.Enabled = butLeft2.Enabled = videoPosition >= distance;
            butRight.Enabled = butRight2.Enabled = videoPosition + pictures.Count * distance < videoStream.PicturesCount;
        }

        /// <summary>
        /// Applies a new step; the display is redrawn only if no worker is running, because
        /// DisplayImages reads the step when it starts.
        /// </summary>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            distance = (int)numQuickDistance.Value * (int)(videoStream.FramesPerSecond + 0.5M);
            EnableDisableControls();
            if (!worker.IsAlive)
                StartShowThread();
        }

        /// <summary>
        /// The extension of the chosen name picks the format, and any other extension saves
        /// nothing. Files are named with a three-digit counter that skips names already on disk:
        /// frame.png becomes frame001.png, frame002.png and so on.
        /// </summary>
        private void butSaveAllFrames_Click(object sender, System.EventArgs e)
        {
            if (saveFrameDialog.ShowDialog() == DialogResult.OK)
            {
                ImageFormat format = null;
                switch (Path.GetExtension(saveFrameDialog.FileName).ToLower())
                {
                    case ".jpg": format = ImageFormat.Jpeg; break;
                    case ".bmp": format = ImageFormat.Bmp; break;
                    case ".png": format = ImageFormat.Png; break;
                    case ".gif": format = ImageFormat.Gif; break;
                }
                int counter = 0;
                for (int i = 0; i < pictures.Count; i++)
                {
                    if (((PictureBox)pictures[i]).Image != null && format != null)
                    {
                        string filename;
                        do
                        {
                            filename = string.Format("{0}{1:D3}{2}", Path.GetFileNameWithoutExtension(saveFrameDialog.FileName),
                                ++counter, Path.GetExtension(saveFrameDialog.FileName));
                            filename = Path.Combine(Path.GetDirectoryName(saveFrameDialog.FileName), filename);
                        } while (File.Exists(filename));

                        ((PictureBox)pictures[i]).Image.Save(filename, format);
                    }
                }
            }
        }

        /// <summary>
        /// Finds a cell by reference; returns -1 when the sender is not one of the grid pictures.
        /// </summary>
        private int EventPicture(object sender)
        {
            int i;
            for (i = 0; i < pictures.Count; i++)
            {
                if (pictures[i] == sender)
                    break;
            }
            if (i == pictures.Count)
                return -1;
            return i;
        }

        /// <summary>
        /// Moves a whole page back; clicks are ignored while the worker is still filling the grid.
        /// </summary>
        private void butLeft_Click(object sender, System.EventArgs e)
        {
            if (!worker.IsAlive)
            {
                videoPosition -= pictures.Count * distance;
                EnableDisableControls();
                StartShowThread();
            }
        }

        private void butRight_Click(object sender, System.EventArgs e)
        {
            if (!worker.IsAlive)
            {
                videoPosition += pictures.Count * distance;
                EnableDisableControls();
                StartShowThread();
            }
        }

        /// <summary>
        /// The second pair of buttons only forwards to the first pair.
        /// </summary>
        private void butLeft2_Click(object sender, System.EventArgs e)
        {
            this.butLeft_Click(sender, e);
        }

        private void butRight2_Click(object sender, System.EventArgs e)
        {
            this.butRight_Click(sender, e);
        }

        private System.Windows.Forms.Panel panelButton2;
        private System.Windows.Forms.Button butLeft2;
        private System.Windows.Forms.Button butRight2;
        private SaveFileDialog saveFrameDialog;

        /// <summary>
        /// ContextMenu.SourceControl identifies the cell that was right-clicked. The same frame can
        /// be added more than once.
        /// </summary>
        private void menuSetMarker_Click(object sender, System.EventArgs e)
        {
            int pictureIndex = EventPicture(((ContextMenu)((MenuItem)sender).Parent).SourceControl);
            marker.Add(picture_pos[pictureIndex]);
        }

        /// <summary>
        /// Hides the marker item for empty cells, so a marker always comes from a cell that has a
        /// position.
        /// </summary>
        private void pictureMenu_Popup(object sender, System.EventArgs e)
        {
            PictureBox pb = ((ContextMenu)sender).SourceControl as PictureBox;
            menuSetMarker.Visible = pb != null && pb.Image != null;
        }

        /// <summary>
        /// Returns the live list rather than a copy.
        /// </summary>
        public ArrayList Marker
        {
            get { return marker; }
        } 

        private ContextMenu pictureMenu;
        private MenuItem menuSetMarker;
        private ArrayList marker = new ArrayList();
    }
}
