/*
 * A WinForms control that keeps a video scroller and the shared State's video position in step.
 * Scroll events only change the scroller's value. A timer raised on the UI thread passes that
 * value to State.GoToVideoPosition whenever the two differ. State's position events write back
 * into the scroller. Opening a stream sets the scroller's range, and cut selections repaint
 * colored bands for the current stream's cuts plus red marks at interesting points.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

using Configuration;
using Zenrario.AVStreams;
using Zenrario.Algorithms;
using Zenrario.Common;

using ISynchronizeInvoke = System.ComponentModel.ISynchronizeInvoke;
using GUI.MainForm.VideoScroller;

namespace GUI.MainForm
{
	/// <summary>
	/// Summary description for ScrollCtrl.
	/// </summary>
	public class ScrollCtrl : MainBaseControl
	{
        /// <summary>
        /// SynchronizingObject is this control, so Elapsed handlers run on the UI thread and can
        /// touch the scroller.
        /// </summary>
        private System.Timers.Timer displayTimer;

        private GUI.MainForm.VideoScroller.cVideoScroller videoScroller;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Raw position from the previous Scroll event, compared with the new one to find the drag
        /// direction.
        /// </summary>
        int ms32_LastScrollValue;

        /// <summary>
        /// Band fill for cuts selected in the cut list; unselected cuts use the next color.
        /// </summary>
        private System.Drawing.Color mc_CutColorSelect = Color.FromArgb(255, 170, 68); // orange
        private System.Drawing.Color mc_CutColor = SystemColors.ControlDark;

		public ScrollCtrl()
		{
			InitializeComponent();

            State.SetDefaults += new SetDefaultsDelegate(OnSetDefaults);
            State.SettingsChanged += new SettingsChangedDelegate(OnSettingsChanged);
            State.VideoPositionUpdated += new VideoPositionUpdatedDelegate(OnVideoPositionUpdated);
            // Both position events share one handler, so playback and seeking both move the thumb.
            State.VideoPlayPositionUpdated += new VideoPositionUpdatedDelegate(OnVideoPositionUpdated);
            State.AudioVideoOpened += new AudioVideoOpenedDelegate(OnAudioVideoOpened);
            State.GuiEnabled += new GuiEnabledDelegate(OnGuiEnabled);
            State.CutListSelectionChanged += new CutListSelChangedDelegate(OnCutListSelectionChanged);
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScrollCtrl));
            this.videoScroller = new GUI.MainForm.VideoScroller.cVideoScroller();
            this.displayTimer = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.displayTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // videoScroller
            // 
            this.videoScroller.AccessibleDescription = resources.GetString("videoScroller.AccessibleDescription");
            this.videoScroller.AccessibleName = resources.GetString("videoScroller.AccessibleName");
            this.videoScroller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.videoScroller.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("videoScroller.BackgroundImage")));
            this.videoScroller.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("videoScroller.Dock")));
            this.videoScroller.Enabled = ((bool)(resources.GetObject("videoScroller.Enabled")));
            this.videoScroller.Font = ((System.Drawing.Font)(resources.GetObject("videoScroller.Font")));
            this.videoScroller.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("videoScroller.ImeMode")));
            this.videoScroller.Location = ((System.Drawing.Point)(resources.GetObject("videoScroller.Location")));
            this.videoScroller.Name = "videoScroller";
            this.videoScroller.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("videoScroller.RightToLeft")));
            this.videoScroller.Size = ((System.Drawing.Size)(resources.GetObject("videoScroller.Size")));
            this.videoScroller.TabIndex = ((int)(resources.GetObject("videoScroller.TabIndex")));
            this.videoScroller.Visible = ((bool)(resources.GetObject("videoScroller.Visible")));
            this.videoScroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnScroll);
            this.videoScroller.ShuttleStartStop += new GUI.MainForm.VideoScroller.cShuttleBarH.StartStopDelegate(this.OnShuttleStartStop);
            // 
            // displayTimer
            // 
            this.displayTimer.Enabled = true;
            this.displayTimer.SynchronizingObject = this;
            this.displayTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnDisplayTimerElapsed);
            // 
            // ScrollCtrl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.videoScroller);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ScrollCtrl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.displayTimer)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void OnLoad(object sender, System.EventArgs e)
        {
            OnSettingsChanged();
        }

        private void OnScroll(object sender, System.Windows.Forms.ScrollEventArgs ev)
        {
            int pos = ev.NewValue;
            int oldpos = ms32_LastScrollValue;
            // The unsnapped position is stored, so direction is judged against where the user
            // dragged, not the snapped frame.
            ms32_LastScrollValue = pos;
            // Streams whose maximum is under 1000 keep exact frame positions.
            if (videoScroller.Maximum < 1000)
                return;
            if ((ev.Type != ScrollEventType.ThumbTrack) &&
                (ev.Type != ScrollEventType.LargeDecrement) &&
                (ev.Type != ScrollEventType.LargeIncrement))
                return;
            // Snapping continues at shuttle speed 0 or magnitude 16 and up; speeds 1 to 15 keep
            // the exact frame.
            int ScrollValue = Math.Abs(videoScroller.ShuttleSpeed);
            if ((ScrollValue != 0) && (ScrollValue < 16))
                return;
            if (((BasicVideoStream)State.VideoStream).GetPicture(pos).picture_coding_type == (int)FrameType.I)
                return;
            if (pos > oldpos)
            {
                // Next frame
                pos = State.VideoStream.CalculateNextFramePos(pos, FrameType.I);
            }
            else if (pos < oldpos)
            {
                // Previous frame
                pos = State.VideoStream.CalculatePrevFramePos(pos, FrameType.I);
            }
            // Setting Value here does not move State directly; the display timer does that on its
            // next tick.
            videoScroller.Value = pos;
        }

        private void OnDisplayTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The comparison avoids a seek on every tick when nothing moved.
            if (videoScroller.Visible && State.CurrentVideoPosition != videoScroller.Value)
                State.GoToVideoPosition(videoScroller.Value);
        }

        private void OnSetDefaults(bool b_NewProject)
        {
            // Stays disabled until OnAudioVideoOpened sees a stream.
            videoScroller.Enabled = false;

            videoScroller.ResetBackgroundColors();
            videoScroller.Invalidate();
        }

        void OnAudioVideoOpened(bool videoOpened, bool audioOpened, bool reOpened)
        {
            videoScroller.Enabled = (State.VideoStream != null);
            // 1500 pictures give a range of 0 to 1499; no stream gives 0.
            videoScroller.Maximum = (State.VideoStream == null) ? 0 : ((BasicVideoStream)State.VideoStream).PicturesCount - 1;
            videoScroller.Minimum = 0;
            // Passing null repaints every matching cut in the unselected color.
            OnCutListSelectionChanged(null);
        }

        void OnVideoPositionUpdated(int newPosition)
        {
            videoScroller.Value = newPosition;
        }

        void OnSettingsChanged()
        {
            // OnLoad calls this once, so LargeChange is set before any settings change.
            videoScroller.LargeChange = Settings.CurrentSettings.SliderPlacement;
        }

        void OnShuttleStartStop(bool b_Active)
        {
            // This control is the sender, so OnGuiEnabled keeps its own timer running while the
            // shuttle is active.
            State.EnableGui(this, !b_Active);
        }

        void OnGuiEnabled(Control sender, bool b_Enabled)
        {
            // A sender of this control's type always re-enables the timer. Other senders set it to
            // b_Enabled and reset the shuttle.
            if (GetType() == sender.GetType())
            {
                displayTimer.Enabled = true;
            }
            else
            {
                displayTimer.Enabled = b_Enabled;
                videoScroller.ResetShuttle(true);
            }
        }

        void OnCutListSelectionChanged(ArrayList selectedIndices)
        {
            // Bands are rebuilt from scratch on each call, so removed or deselected cuts
            // disappear.
            videoScroller.ResetBackgroundColors();

            if (State.VideoStream != null)
            {
                for (int i = 0; i < State.Cuts.Count; i++)
                {
                    CutPoint c = State.Cuts[i];
                    // Only cuts whose VideoName matches the open stream's name, ignoring case, are
                    // drawn.
                    if (string.Compare(((BasicPacketStream)State.VideoStream).StreamName, c.VideoName, true) == 0)
                    {
                        Color highlight = mc_CutColor;
                        if (selectedIndices != null && selectedIndices.Contains(i))
                        {
                            highlight = mc_CutColorSelect;
                        }
                        videoScroller.AddBackgroundColor(((CutInfo)c.VideoInfo).StartFrame, ((CutInfo)c.VideoInfo).EndFrame, highlight);
                    }
                }
            }

            if (State.VideoStream != null)
            foreach (DateTime t in State.InterestingStreamPoints.Keys)
            {
                int frame = Helper.TimeToFrame(t, ((BasicVideoStream)State.VideoStream).FramesPerSecond);
                // Each mark spans frames frame-3 to frame, clamped at 0; frame 2 gives 0 to 2.
                videoScroller.AddBackgroundColor(Math.Max(0, frame - 3), frame, Color.Red);
            }

            videoScroller.Invalidate();
        }
	}
}
