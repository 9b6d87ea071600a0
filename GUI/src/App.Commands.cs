/*
 * Runs the main editing window, where the user picks in and out frames in a video, checks them
 * against the video and every audio stream, and collects them into an ordered cut list. Loading,
 * cutting, muxing, frame search and preview each run in a ThreadControl dialog, and the results
 * are read back only when that dialog returns OK. The handlers share the State controller, the cut
 * being built (currentCut), the cut used as the search reference (currentCutOutFrame) and
 * MarkerPosition. DrawInformations is called after most changes to refresh the labels and enable
 * or disable buttons. SetDefaults replaces State, so anything that reads the old controller must
 * run before it.
 */
using System;
using System.Resources;
using System.IO;
using System.Media;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel; 
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Globalization;
using System.Reflection.Emit;
using Microsoft.DirectX.AudioVideoPlayback;
using AVStreams;
using Microsoft.DirectX;

namespace GUI
{
	public partial class App : Form
	{
		[STAThread]
		static void Main() 
		{
            // The UI culture is set before the form is built, so resource lookups made while the
            // form is constructed already use the configured language.
            Thread.CurrentThread.CurrentUICulture =
                new CultureInfo(Settings.Language);
			Application.Run(new App());
		}
		/// <summary>
		/// Rebuilds every label and button state from the current position, currentCut,
		/// currentCutOutFrame, the cut list and the marker, so handlers only change that state and
		/// then call this method.
		/// </summary>
		private void DrawInformations()
		{
            if ((State.VideoStream != null) && (State.VideoStream.PicturesCount > 0))
            {
                lblCutIn.Text = Helper.FramesToTimeString(currentCut.StartFrame, State.VideoStream.FramesPerSecond);
                lblCutOut.Text = Helper.FramesToTimeString(currentCut.EndFrame, State.VideoStream.FramesPerSecond);
                lblFramePos.Text = Helper.FramesToTimeString(VideoScroller.Value, State.VideoStream.FramesPerSecond);
                lblFramePos.ForeColor = State.CurrentDecoder.IsFrameValid ? Color.Black : Color.Red;
                lblCutOutFramePos.Text = Helper.FramesToTimeString(currentCutOutFrame.EndFrame, State.VideoStream.FramesPerSecond);

                // The picture at the slider position decides the frame-type suffix and which cut
                // buttons are allowed.
                FrameType CurrentFrameType = (FrameType)State.VideoStream.GetPicture(VideoScroller.Value).picture_coding_type;
                switch (CurrentFrameType)
                {
                    case FrameType.I:
                        lblFramePos.Text += " [I-Frame]";
                        break;
                    case FrameType.P:
                        lblFramePos.Text += " [P-Frame]";
                        break;
                    case FrameType.B:
                        lblFramePos.Text += " [B-Frame]";
                        break;
                }
                //Enable I-Pictures-only-Mode for AVC-Encoder
                butSetCutIn.Enabled = Settings.EncodeMode || CurrentFrameType == FrameType.I;
                butSetCutOut.Enabled = Settings.EncodeMode || CurrentFrameType == FrameType.I || CurrentFrameType == FrameType.P;

                //Genaraltion Data
                Sequence sh = null;
                // Uses the nearest preceding Sequence object for the current picture, so the
                // labels follow header changes inside the stream; if none precedes it, Sequence0
                // is used.
                if (VideoScroller.Value >= 0)
                    sh = (Sequence)State.VideoStream.GetPrevMpeg2Object(typeof(Sequence), State.VideoStream.GetPicture(VideoScroller.Value));
                if (sh == null)
                    sh = State.VideoStream.Sequence0;

                lblResolution.Text = String.Format("{0}x{1}{2}", sh.horizontal_size_value, sh.vertical_size_value, (sh.progressive_sequence ? 'p' : 'i'));
                // The extension flag chooses which aspect ratio table aspect_ratio_information
                // indexes into.
                if (sh.sequence_extension_exist)
                    lblRatio.Text = MpegVideoConst.Mpeg2RatioInfo[sh.aspect_ratio_information];
                else
                    lblRatio.Text = MpegVideoConst.Mpeg1RatioInfo[sh.aspect_ratio_information];

                // Only frame_rate_code values 1 to 8 print the stream's rate; any other code shows
                // the localized UNKNOWN text.
                if (sh.frame_rate_code >= 1 && sh.frame_rate_code <= 8)
                    lblFrameRate.Text = State.VideoStream.FramesPerSecond.ToString("0.##") + " fps";
                else
                    lblFrameRate.Text = Resource.CurrentResource["UNKNOWN"];

                // The value 0x3FFFF is shown as the Mpeg 1-VBR label instead of a rate. Any other
                // value is multiplied by 2 and divided by 5, so 15000 gives 30000 / 5 = 6000.0
                // kBit/s.
                if (sh.bit_rate_value == 0x3FFFF)
                    lblBitrate.Text = "Mpeg 1-VBR";
                else
                    lblBitrate.Text = ((decimal)(sh.bit_rate_value * 2) / (decimal)5).ToString("0.0") + " kBit/s";
                lblVBVBuffer.Text = sh.vbv_buffer_size_value.ToString() + " kWords";
            };
            // Each row of listViewAudioStream is indexed like State.AudioStreams, so both must
            // hold the same number of entries in the same order.
            if (State.AudioStreams.Count > 0)
            {
                for (int i = 0; i < State.AudioStreams.Count; i++)
                {
                    //Get frame numbers depending on property AudioFrames
                    int AudioFrame = 0;
                    // The video position is turned into milliseconds before the audio lookup, so
                    // frame 250 at 25 fps gives 250 * 1000 / 25 = 10000. A negative position or
                    // int.MaxValue falls back to audio sample 0.
                    if ((VideoScroller.Value >= 0) && (VideoScroller.Value != int.MaxValue))
                        AudioFrame = State.AudioStream(i).GetLessOrSame(((decimal)VideoScroller.Value) * (decimal)1000 / State.VideoStream.FramesPerSecond);
                    AudioType CurrentAudio = State.AudioStream(i).GetSample(AudioFrame);
                    ListViewItem currentItem = listViewAudioStream.Items[i];
                    currentItem.SubItems[2].Text = CurrentAudio.Description;
                    currentItem.SubItems[3].Text = String.Format("{0} kBit/s", CurrentAudio.Bitrate / 1000);
                    currentItem.SubItems[4].Text = String.Format("{0} Hz", CurrentAudio.Samplerate);
                    currentItem.SubItems[5].Text = CurrentAudio.Mode;
                    currentItem.SubItems[6].Text = String.Format("{0} ms", State.AudioStream(i).StartDelay);
                }
            }
            // A cut can be added only when both ends are set (not -1) and the start lies strictly
            // before the end.
            butAddToCutList.Enabled = ((currentCut.StartFrame != -1) && (currentCut.EndFrame != -1) && (currentCut.StartFrame < currentCut.EndFrame));
            butGoToCutIn.Enabled = (currentCut.StartFrame != -1);
            butGoToCutOut.Enabled = (currentCut.EndFrame != -1);
			// Cutting, audio-only cutting, preview and saving all need at least one entry in the
			// cut list; butCut_Click relies on this when it reads State.Cuts[0].
			butCut.Enabled = State.Cuts.Count > 0;
            butCutAudioOnly.Enabled = State.Cuts.Count > 0;
            butPlayBack.Enabled = State.Cuts.Count > 0;
            menuItemSave.Enabled = State.Cuts.Count > 0;
            menuItemSaveAs.Enabled = State.Cuts.Count > 0;
            menuSaveFrame.Enabled = picCurrent.Image != null;
            butPrevCutOut.Enabled = butNextCutOut.Enabled = (currentCutOutFrame.EndFrame != -1);
            butStreamPoints.Enabled = ((State.VideoStream != null) && (State.VideoStream.InterestingStreamPoints.Count > 0)) || State.HasAudioInterestingStreamPoints;
            butMoveCutDown.Enabled = butMoveCutUp.Enabled = (lwCutList.SelectedItems.Count > 0);
            // Search needs a reference picture, which is only present after a cut-out has been set
            // or a cut list entry selected.
            butStartSearch.Enabled = (picLastCutOut.Image != null);
            butGoToMarker.Enabled = (MarkerPosition != -1);
            // -1 marks an unset marker, which is shown as three dashes.
            if (MarkerPosition != -1)
                lblMarker.Text = Helper.FramesToTimeString(MarkerPosition, State.VideoStream.FramesPerSecond);
            else
                lblMarker.Text = "---";
		}
        /// <summary>
        /// Checks the boundaries and sets the VideoScroller
        /// </summary>
        /// <param name="Position">Value to set</param>
        private void GoToVideoPosition(int Position)
        {
            // Keeps the slider inside 0 to PicturesCount - 1. For example, with 1000 pictures, -5
            // becomes the minimum and 1200 becomes 999. The upper bound comes from the picture
            // count and not from VideoScroller.Maximum, which is set larger in InitAfterVideoOpen.
            if ((Position >= VideoScroller.Minimum) && (Position < State.VideoStream.PicturesCount))
                VideoScroller.Value = Position;
            else
            {
                //Clear invalid movements
                if (Position < VideoScroller.Minimum)
                    VideoScroller.Value = VideoScroller.Minimum;
                if (Position >= State.VideoStream.PicturesCount)
                    VideoScroller.Value = State.VideoStream.PicturesCount - 1;
            }
        }
        //Navigation
		private void butNextFrame_Click(object sender, System.EventArgs e)
		{
			// The six frame buttons only choose a Navigation step for MoveToPicture; the mouse
			// wheel in OnMouseWheel uses the same steps.
			MoveToPicture(Navigation.NextBFrame);
		}
		private void butPrevFrame_Click(object sender, System.EventArgs e)
		{
			MoveToPicture(Navigation.PrevBFrame);
		}
		private void butPrevIPFrame_Click(object sender, System.EventArgs e)
		{
			MoveToPicture(Navigation.PrevPFrame);
		}		
		private void butNextIPFrame_Click(object sender, System.EventArgs e)
		{
			MoveToPicture(Navigation.NextPFrame);
		}
		private void butPrevIFrame_Click(object sender, System.EventArgs e)
		{
			MoveToPicture(Navigation.PrevIFrame);
		}		
		private void butNextIFrame_Click(object sender, System.EventArgs e)
		{
			MoveToPicture(Navigation.NextIFrame);
		}
        //Save-Routines
		private void butCut_Click(object sender, System.EventArgs e)
		{
            // In encode mode an encoder must be selected before cutting, otherwise the handler
            // stops with an error.
            if (Settings.EncodeMode && Settings.UsedEncoderInfo == null)
            {
                MessageBox.Show(Resource.CurrentResource["NO_ENCODER"], Resource.CurrentResource["ERROR"]);
                return;
            }
            // The suggested output name is taken from the first cut's video with "_cut" appended;
            // the button is enabled only when the cut list is not empty.
            saveResultDialog.FileName = Path.GetFileNameWithoutExtension(State.Cuts[0].VideoName) + "_cut";
            if (saveResultDialog.ShowDialog() == DialogResult.OK)
			{
                // The chosen folder is remembered for the next save dialog, and the extension is
                // dropped because the cut thread receives only a base path.
                saveResultDialog.InitialDirectory = Path.GetDirectoryName( saveResultDialog.FileName );
                string baseFileName = Path.Combine(Path.GetDirectoryName(saveResultDialog.FileName),Path.GetFileNameWithoutExtension(saveResultDialog.FileName));
                ThreadControl thCut = new ThreadControl(State);
                thCut.action = ActionType.ProcessCut;
                thCut.ActionFileName = baseFileName;
                thCut.Cuts = State.Cuts;
                // Muxing runs only after a successful cut, and uses the video and audio file lists
                // that the cut thread produced.
                if (thCut.ShowDialog(this) == DialogResult.OK)
                {
                    if (Settings.MuxingMode)
                    {
                        ThreadControl thMux = new ThreadControl(State);
                        thMux.action = ActionType.MuxOutput;
                        thMux.VideoFiles = thCut.VideoFiles;
                        // The mux target is added as a further entry, named after the first
                        // produced video file with an .mpg extension and placed in
                        // MuxOutputFolder.
                        thMux.VideoFiles.Add(Path.Combine(Settings.MuxOutputFolder, Path.GetFileNameWithoutExtension((string)thMux.VideoFiles[0]) + ".mpg"));
                        thMux.AudioFiles = thCut.AudioFiles;
                        // The first cut's stream is cast to Mpeg2Video, and its sequence extension
                        // flag is passed on as IsMpeg2.
                        thMux.IsMpeg2 = ((Mpeg2Video)State.Cuts[0].VideoStream).Sequence0.sequence_extension_exist;
                        if (thMux.ShowDialog(this) == DialogResult.OK)
                            MessageBox.Show(Resource.CurrentResource["CUT_FINISHED"], "Cuttermaran");
                    }
                    else
                    {
                        MessageBox.Show(Resource.CurrentResource["CUT_FINISHED"], "Cuttermaran");
                    }
                }
            }
        }
        //Cut-Routines
		private void butSetCutIn_Click(object sender, System.EventArgs e)
		{
            //Error check for only cutting at IPicture
            if (!Settings.EncodeMode)
            {
                //Check Video
                string ErrorMessage = State.VideoStream.IsCutInPoint(VideoScroller.Value, State.VideoStream.FramesPerSecond);
                if (ErrorMessage != "")
                {
                    MessageBox.Show(ErrorMessage, Resource.CurrentResource["ERROR"]);
                    return;
                }
                if (State.AudioStreams.Count > 0)
                {
                    ErrorMessage = "";
                    // All audio stream messages are joined, one per line, so the user sees every
                    // failing stream at once before the handler returns.
                    foreach (BasicAudioStream strm in State.AudioStreams)
                    {
                        string ErrorAudio = strm.IsCutInPoint(VideoScroller.Value, State.VideoStream.FramesPerSecond);

                        if (ErrorAudio != "")
                            ErrorMessage += ErrorAudio + "\n";
                    }
                    if (ErrorMessage != "")
                    {
                        MessageBox.Show(ErrorMessage, Resource.CurrentResource["ERROR"]);
                        return;
                    }
                }
            }
            // The cut-in is recorded only when every check has passed, or at once in encode mode,
            // which skips the checks.
            currentCut.VideoStream = State.VideoStream;
			currentCut.StartFrame=VideoScroller.Value;
			DrawInformations();
		}
		private void butSetCutOut_Click(object sender, System.EventArgs e)
		{
            if (!Settings.EncodeMode)
            {
                //Error check for only cutting at IPicture
                //Check Video
                string ErrorMessage = State.VideoStream.IsCutOutPoint(VideoScroller.Value, State.VideoStream.FramesPerSecond);
                if (ErrorMessage != "")
                {
                    MessageBox.Show(ErrorMessage, Resource.CurrentResource["ERROR"]);
                    return;
                }
                if (State.AudioStreams.Count > 0)
                {
                    ErrorMessage = "";
                    foreach (BasicAudioStream strm in State.AudioStreams)
                    {
                        string ErrorAudio = strm.IsCutOutPoint(VideoScroller.Value, State.VideoStream.FramesPerSecond);

                        if (ErrorAudio != "")
                            ErrorMessage += ErrorAudio + "\n";
                    }
                    if (ErrorMessage != "")
                    {
                        MessageBox.Show(ErrorMessage, Resource.CurrentResource["ERROR"]);
                        return;
                    }
                }
            }
            //End of Error check for only cutting at IPicture
            currentCut.VideoStream = State.VideoStream;
            currentCut.EndFrame = VideoScroller.Value;
            // The new cut-out also becomes the reference for picture search, and the decoded end
            // frame is kept both in the preview box and in the cut itself.
            currentCutOutFrame = currentCut;
            Bitmap bmap = null; 
            State.CurrentDecoder.GetPicture(currentCutOutFrame.EndFrame, ref bmap, false);
            picLastCutOut.Image = bmap;
            currentCut.CutOutFrame = bmap;
			DrawInformations();
		}
        private void butAddToCutList_Click(object sender, System.EventArgs e)
        {
            // ArrayList.Clone makes a shallow copy, so audio streams opened later do not change
            // the list stored with this cut.
            currentCut.AudioStreams = (ArrayList)State.AudioStreams.Clone();
            //incompatible Audio-Types checking
            if (State.Cuts.Count > 0) {
                // Every cut must have as many audio streams as the first cut in the list, and the
                // same stream type at each index. Otherwise nothing is added and an error is
                // shown.
                if (State.Cuts[0].AudioNames.Count != currentCut.AudioNames.Count)
                {
                    MessageBox.Show(Resource.CurrentResource["NO_OF_AUDIO"], Resource.CurrentResource["ERROR"]);
                    return;
                }
                for (int j = 0; j < State.Cuts[0].AudioStreams.Count; j++)
                    if (State.Cuts[0].AudioStreams[j].GetType() != currentCut.AudioStreams[j].GetType())
                    {
                        MessageBox.Show(Resource.CurrentResource["ORDER_OF_AUDIO"], Resource.CurrentResource["ERROR"]);
                        return;
                    }
            }
            // After adding, a fresh CutPoint starts the next cut, and the project is marked as
            // modified.
            State.Cuts.Add(currentCut);
            State.IsModified = true;
            currentCut = new CutPoint();
            DrawInformations();
            UpdateCutList();
        }
        private void App_Load(object sender, EventArgs e)
        {
            // The language menu field is found by reflection as the public instance field named
            // "lang_" plus the language setting, and its value is passed to Language_Change as the
            // sender.
            this.Language_Change(this.GetType().GetField("lang_" + Settings.Language, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance ).GetValue(this), null);
            Helper.useNTSCDropFrame = Settings.UseNTSCDropFrame;
            VideoScroller.LargeChange = Settings.SliderPlacement;
            openVideoDialog.InitialDirectory = Settings.OpenDialogs_InitialDirectory;
            openProjectDialog.InitialDirectory = Settings.ProjectDialog_InitialDirectory;
            saveResultDialog.InitialDirectory = Settings.SaveDialog_InitialDirectory;
            saveProjectDialog.InitialDirectory = Settings.ProjectDialog_InitialDirectory;
            saveFrameDialog.InitialDirectory = Settings.SaveFrameDialog_InitialDirectory;
            checkUseMuxing.Checked = Settings.MuxingMode;
            // SetDefaults must run before any video is opened, because it creates the initial
            // StateController.
            SetDefaults();
            // Start-up actions are hooked to Application.Idle, so they run once the message loop
            // is idle rather than inside Load.
            Application.Idle+=new EventHandler(Process_StartUpActions);
        }
        //Cut-List stuff
		private void butMoveCutUp_Click(object sender, System.EventArgs e)
		{
			if(lwCutList.SelectedIndices.Count>0)
			{
				// Only the first selected row is moved. It is swapped with the entry above, the
				// list is rebuilt, and the same cut is selected again at its new index; at index 0
				// nothing happens.
				int SelIx=lwCutList.SelectedIndices[0];
				if(SelIx>0)
				{
                    CutPoint TempItem=State.Cuts[SelIx];
					State.Cuts[SelIx]=State.Cuts[SelIx-1];
					State.Cuts[SelIx-1]=TempItem;
					UpdateCutList();
					lwCutList.Select();
					lwCutList.Items[SelIx-1].Selected=true;
                    State.IsModified = true;
				}
			}
		}
		private void butMoveCutDown_Click(object sender, System.EventArgs e)
		{
			if(lwCutList.SelectedItems.Count>0)
			{
				// Mirror of butMoveCutUp_Click: the row is swapped with the entry below, and the
				// last row is left unchanged.
				int SelIx=lwCutList.SelectedIndices[0];
				if(SelIx<State.Cuts.Count-1)
				{
                    CutPoint TempItem=State.Cuts[SelIx];
                    State.Cuts[SelIx] = State.Cuts[SelIx+1];
                    State.Cuts[SelIx+1] = TempItem;
					UpdateCutList();
					lwCutList.Select();
					lwCutList.Items[SelIx+1].Selected=true;
                    State.IsModified = true;
				}
			}
		}
		private void lwCutList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The first selected cut becomes the reference cut-out for search and preview. If
			// nothing is selected, the previous reference is kept.
			foreach (ListViewItem Item in lwCutList.Items)
				if(Item.Selected)
				{
                    currentCutOutFrame = State.Cuts[Item.Index];
					picLastCutOut.Image = currentCutOutFrame.CutOutFrame;
					break;
				}
            DrawInformations();
		}
        /// <summary>
        /// When a video is opened (or not at startup), then go and set defaults and enable the controlls.
        /// </summary>
        private void InitAfterVideoOpen()
        {
            lblVideoFileName.Text = Path.GetFileName(State.VideoStream.StreamName);
            // Enables the VideoOpen control group and resets the cut being built for the new
            // stream.
            ControlGroupMember.SetState(this, ControlGroup.VideoOpen, true);
            VideoScroller.Minimum = 0;
            butOpenAudio.Enabled = true;
            picCurrent.Image = null;
            // The marker is cleared only when the decoder holds a different stream from the one
            // just assigned.
            if (State.CurrentDecoder.CurrentStreamName != State.VideoStream.StreamName)
                MarkerPosition = -1;
            currentCut = new CutPoint();
            // A WinForms scrollbar can only reach Maximum - LargeChange + 1, so LargeChange - 1 is
            // added to make the last picture reachable. With 1000 pictures and LargeChange 25,
            // Maximum is 1023 and the highest value is 999.
            VideoScroller.Maximum = State.VideoStream.PicturesCount - 1 + VideoScroller.LargeChange - 1;
            lblVideoLength.Text = Helper.FramesToTimeString(State.VideoStream.PicturesCount, State.VideoStream.FramesPerSecond);
            // initDisplayLoop is set true here and false in SetDefaults, so it follows whether a
            // video is initialized.
            initDisplayLoop = true; 
        }
        /// <summary>
        /// After new audio stream are added, get the controls setup
        /// </summary>
        private void InitAfterAudioOpen()
        {
            RebuildAudioStreamsListView();
            DrawInformations();
        }
        /// <summary>
        /// Use the load thread to handle opening a video and doing any needed housekeeping.
        /// </summary>
        private DialogResult LoadVideo(string filename)
        {
            ThreadControl thLoadVideo = new ThreadControl(State);
            thLoadVideo.action = ActionType.LoadVideoStream;
            thLoadVideo.ActionFileName = filename;
            DialogResult dlgResult = thLoadVideo.ShowDialog(this);
            if (dlgResult == DialogResult.OK)
            {
                // State takes the loaded stream only when the load dialog returns OK; on cancel or
                // failure the previous state stays unchanged.
                State.VideoStream = (Mpeg2Video)thLoadVideo.VideoStream;
                InitAfterVideoOpen();
            }
            return dlgResult;
        }
        private void butOpenVideo_Click(object sender, System.EventArgs e)
        {
            if (openVideoDialog.ShowDialog() == DialogResult.OK)
            {
                if (this.LoadVideo(openVideoDialog.FileName) == DialogResult.OK)
                {
                    //try to autoload audio files
                    string CutFilename= Path.GetFileNameWithoutExtension(openVideoDialog.FileName);
                    // Audio files in the video's folder whose names contain the video's base name
                    // are loaded automatically. The patterns are searched in the order shown,
                    // which fixes the order of the audio streams that butAddToCutList_Click
                    // compares between cuts.
                    listViewAudioStream.Items.Clear();
                    ArrayList Files=new ArrayList();
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.mp2"));
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.mpa"));
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.ac3"));
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.m2a"));
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.mp3"));
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.wav"));
                    Files.AddRange(Directory.GetFiles(Path.GetDirectoryName(openVideoDialog.FileName), "*"+CutFilename+"*.dts"));
                    // If no matching audio file is found, the manual audio dialog is opened
                    // instead.
                    if (Files.Count == 0)
                        this.butOpenAudio_Click(null, null);
                    foreach (string filename in Files)
                    {
                        this.LoadAudio(filename);
                    }
                }
            }
        }
        /// <summary>
        /// Use the worker thread to handle loading and creating the state needed to handle multiple audio streams.
        /// </summary>
        private DialogResult LoadAudio(string filename)
        {
            ThreadControl thLoadAudio = new ThreadControl(State);
            thLoadAudio.action = ActionType.LoadAudioStream;
            thLoadAudio.ActionFileName = filename;
            DialogResult dlgResult = thLoadAudio.ShowDialog(this);
            if (dlgResult == DialogResult.OK)
            {
                //init variables
                State.AddAudioStream(thLoadAudio.AudioStream);
                InitAfterAudioOpen();                
                DrawInformations();
            }
            return dlgResult;
        }
        /// <summary>
        /// On user initiated audio stream only, proceed with loading the audio file.
        /// </summary>
        private void butOpenAudio_Click(object sender, System.EventArgs e)
        {
            //Set dialog direction
            if (openVideoDialog.FileName != "")
                openAudioDialog.InitialDirectory = Path.GetDirectoryName(openVideoDialog.FileName);
            else
                openAudioDialog.InitialDirectory = openVideoDialog.InitialDirectory;
            openAudioDialog.FileName = "";
            if (openAudioDialog.ShowDialog() == DialogResult.OK)
            {
                //Load files
                this.LoadAudio(openAudioDialog.FileName);
            }
        }
        private void menuAbout_Click(object sender, System.EventArgs e)
        {
            About frm_about=new About();
            frm_about.ShowDialog();
        }
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void SetDefaults()
        {
            // The decoder of the old controller is closed before State is replaced below, because
            // afterwards it can no longer be reached.
            if ((State != null) && (State.CurrentDecoder != null))
                State.CurrentDecoder.CloseVideo();
            currentCut = new CutPoint();
            // Both cut fields are reset to the same new CutPoint, so no earlier reference picture
            // or cut-out survives.
            currentCutOutFrame = currentCut;
            //Controls
            ControlGroupMember.SetState(this, ControlGroup.NewProject, false);
            picCurrent.Image = null;
            picLastCutOut.Image = null;
            State = new StateController();
            MarkerPosition = -1;
            initDisplayLoop = false;
            //Text
            lblCutIn.Text = lblCutOut.Text = lblMarker.Text = "---";
            StatusCutLength.Text = "";
            lblFramePos.Text = "";
            lblVideoFileName.Text = lblVideoLength.Text = lblResolution.Text = lblRatio.Text = lblFrameRate.Text = lblBitrate.Text = lblVBVBuffer.Text = "";
            //AudioList
            listViewAudioStream.Items.Clear();
            UpdateCutList();
        }
        private void menuItemNew_Click(object sender, System.EventArgs e)
        {
            this.SetDefaults();
        }
        private void menuItemSaveAs_Click(object sender, System.EventArgs e)
        {
            if (saveProjectDialog.ShowDialog() == DialogResult.OK)
            {
                // Any exception from saving is shown as a message, and the project stays open.
                try { State.SaveState(saveProjectDialog.FileName); }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message, Resource.CurrentResource["ERROR"]);
                }
            }
        }
        private void menuItemSave_Click(object sender, System.EventArgs e)
        {
            // A project that has never been saved has no file name, so Save falls through to Save
            // As.
            if (State.StateFileName == string.Empty)
                this.menuItemSaveAs_Click(sender, e);
            else try { State.SaveState(State.StateFileName); }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Resource.CurrentResource["ERROR"]);
                }
        }
        private void menuItemOpen_Click(object sender, System.EventArgs e)
        {
            if (openProjectDialog.ShowDialog() == DialogResult.OK)
                this.LoadProjectFile(openProjectDialog.FileName);
        }
        private void LoadProjectFile(string filename)
        {
            // The file is opened for reading as a FileStream and handed to the stream overload.
            this.LoadProjectFile(new FileStream(filename, FileMode.Open));
        }
        private void LoadProjectFile(Stream cpfStream)
        {
            // SetDefaults runs first to close the old decoder and reset the controls, and then its
            // fresh controller is replaced by one read from the project stream.
            this.SetDefaults();
            State = new StateController(cpfStream);
            //Fill Variables with CPF-Values
            if (State.VideoStream != null)
            {
                this.RebuildAudioStreamsListView();

                InitAfterVideoOpen();
            }
            //Update cutlist with current audio/video information
            UpdateCutList();
        }
        private void butStartSearch_Click(object sender, System.EventArgs e)
        {
            ThreadControl thSearch = new ThreadControl(State);
            thSearch.action = ActionType.SearchPicture;
            // The search uses the current reference cut-out and the configured search time. On OK
            // the slider jumps to the result; otherwise the current position is applied again.
            thSearch.SecCutOutSearch = Settings.SecCutOutSearch;
            thSearch.currentCutOutFrame = currentCutOutFrame;
            thSearch.VideoStream = State.VideoStream;
            if (thSearch.ShowDialog(this) == DialogResult.OK)
                GoToVideoPosition(thSearch.resultPosition);
            else
                GoToVideoPosition(VideoScroller.Value);
        }
        private void butPlayBack_Click(object sender, System.EventArgs e)
        {
            PlayBack pbDialog = new PlayBack();
            // The preview thread fills the PlayBack dialog's video and audio file lists, and the
            // dialog is shown only if generating the preview returned OK.
            ThreadControl Search = new ThreadControl(State);
            Search.action = ActionType.GeneratePreview;
            Search.Cuts = State.Cuts;
            Search.VideoFiles = pbDialog.VideoFiles;
            Search.AudioFiles = pbDialog.AudioFiles;
            if (Search.ShowDialog(this) == DialogResult.OK)
                pbDialog.ShowDialog();
        }

        private void but_goto_cutin_Click(object sender, System.EventArgs e)
        {
            // Jumps to the cut-in, through the same bounds check as every other jump.
            GoToVideoPosition(currentCut.StartFrame);
        }

        private void but_goto_cutout_Click(object sender, System.EventArgs e)
        {
            GoToVideoPosition(currentCut.EndFrame);
        }
        private void butSetMarker_Click(object sender, System.EventArgs e)
        {
            // The marker stores only the frame number, and DrawInformations shows it as a time.
            MarkerPosition = VideoScroller.Value;
            DrawInformations();
        }

        private void butGoToMarker_Click(object sender, System.EventArgs e)
        {
            GoToVideoPosition(MarkerPosition);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Mouse wheel navigation works only when a video with pictures is loaded.
            if ((State.VideoStream != null) && (State.VideoStream.PicturesCount > 0))
            {
                //When wheel is scrolled down...
                if (Math.Sign(e.Delta) == -1)
                {
                    if (ModifierKeys == System.Windows.Forms.Keys.Shift)
                        this.MoveToPicture(Navigation.NextPFrame);
                    else if (ModifierKeys == System.Windows.Forms.Keys.Control)
                        this.MoveToPicture(Navigation.NextBFrame);
                    else if (ModifierKeys == System.Windows.Forms.Keys.Alt)
                        this.MoveToPicture(Navigation.NextCustomStep);
                    else
                        this.MoveToPicture(Navigation.NextIFrame);
                }
                //When wheel is scrolled up...
                if (Math.Sign(e.Delta) == 1)
                {
                    if (ModifierKeys == System.Windows.Forms.Keys.Shift)
                        this.MoveToPicture(Navigation.PrevPFrame);
                    else if (ModifierKeys == System.Windows.Forms.Keys.Control)
                        this.MoveToPicture(Navigation.PrevBFrame);
                    else if (ModifierKeys == System.Windows.Forms.Keys.Alt)
                        this.MoveToPicture(Navigation.PrevCustomStep);
                    else
                        this.MoveToPicture(Navigation.PrevIFrame);
                }
            }
        }
	}
}
