/*
 * These are the main window's event handlers. They load dropped files, edit the end point of the
 * cut being built and play video with optional audio. They also manage the audio stream list,
 * handle keyboard navigation and the language menu, run command-line actions on start-up and ask
 * to save on close. Most handlers read and change the shared State object (video stream, audio
 * streams, cut list, modified flag) and then call GoToVideoPosition, UpdateCutList and
 * DrawInformations to bring the view in line. The display timer is switched off while decoding or
 * playing and back on afterwards. playerIsRunning and audioPlayer carry playback state between
 * butPlayPause_Click, playTimer_Elapsed and StopPlay.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Resources;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using AVStreams;
using Mpeg2Tools;
using ComponentControls;
using Microsoft.DirectX.AudioVideoPlayback;

namespace GUI
{
	/// <summary>
	/// This is the main window of Cuttermaran. 
	/// </summary>
	public partial class App : Form
	{
		#region Form Functions
		/// <summary>
		/// Handles the closing event of the application.
		/// Check whether the current state is different from th epersitent
		/// stat.
		/// </summary>
		private void App_Closing(object sender, CancelEventArgs e)
		{
			if(State.IsModified)
			{
				// Closing is cancelled up front and only allowed again by a successful save or by
				// answering No. Answering Cancel, dismissing the save dialog or a failed save
				// leaves e.Cancel true, so the window stays open.
				e.Cancel = true;
				DialogResult res = MessageBox.Show(Resource.CurrentResource["QUESTION_SAVE_STATE"],"Cuttermaran", MessageBoxButtons.YesNoCancel);
				if(res == DialogResult.Yes)
				{				
					string filename = string.Empty;
					// A project that has never been saved has no state file name, so the user is
					// asked for one; otherwise the existing file is overwritten without asking.
					if(State.StateFileName == string.Empty)
					{
						if(saveProjectDialog.ShowDialog() == DialogResult.OK)
						{
							filename = saveProjectDialog.FileName;
						}
					}
					else
					{
						filename = State.StateFileName;
					}
					
					if(filename != string.Empty)
					{
						try
						{
							State.SaveState(filename);
							// Closing is only allowed again once SaveState has returned without
							// throwing; an exception shows its message and keeps the window open.
							e.Cancel = false;
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message,Resource.CurrentResource["ERROR"]);
						}
					}
				}
				if(res == DialogResult.No)
				{
					e.Cancel = false;
				}
				if(e.Cancel == true)
				{
					return;
				}
			}
			// Past this point the window really closes, so the last directory of each file dialog
			// is stored in Settings. A dialog whose FileName is still empty leaves its setting
			// unchanged.
			this.displayTimer.Enabled = false;

			// store directories of successfully openeded / saved files
			if(this.saveResultDialog.FileName != "")
			{
				Settings.SaveDialog_InitialDirectory = Path.GetDirectoryName(this.saveResultDialog.FileName);
			}

			if(this.openVideoDialog.FileName != "")
			{
				Settings.OpenDialogs_InitialDirectory = Path.GetDirectoryName(this.openVideoDialog.FileName);
			}

			if(this.saveProjectDialog.FileName != "")
			{
				Settings.ProjectDialog_InitialDirectory = Path.GetDirectoryName(this.saveProjectDialog.FileName);
			}

			if(this.saveFrameDialog.FileName != "")
			{
				Settings.SaveFrameDialog_InitialDirectory = Path.GetDirectoryName(this.saveFrameDialog.FileName);
			}

			// Without this call the directory values set above would not be persisted.
			Settings.CommitChanges();
		}

		/// <summary>
		/// Allow the dragging of an file over the format if the file extension is acceptable
		/// </summary>
		private void App_DragOver(object sender, DragEventArgs e)
		{
			// The default of None rejects the drag unless the first dropped path has a recognised
			// media type.
			e.Effect = DragDropEffects.None;

			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				Array dragData = e.Data.GetData(DataFormats.FileDrop) as System.Array;

				if(dragData != null && dragData.Length > 0)
				{
					// Only the first file of a multi-file drop is looked at; the rest are ignored.
					string fileName = dragData.GetValue(0) as string;
					if(fileName != null)
					{
						switch (Helper.GetMediaType(fileName)) 
						{
							case MediaType.video:
								e.Effect = DragDropEffects.Copy;
								break;
							case MediaType.audio:
								// audio files can only be opened if video is loaded
								// cutting only for one video, even with multiple audio files possible
								if(State.VideoStream != null) 
								{
									e.Effect = DragDropEffects.Copy;
								}
								break;
							case MediaType.project:
								e.Effect = DragDropEffects.Copy;
								break;
						}
					}
				}
			}
		}

		private void App_DragDrop(object sender, DragEventArgs e)
		{
			Array dragData = e.Data.GetData(DataFormats.FileDrop) as System.Array;
			if(dragData != null && dragData.Length > 0)
			{
				string fileName = dragData.GetValue(0) as string;
				if(fileName != null)
				{
					// Activate brings the window to the front before loading, since a drop can
					// arrive while another application has the focus.
					this.Activate();
					switch (Helper.GetMediaType(fileName)) 
					{
						case MediaType.video:
							this.LoadVideo(fileName);
							break;
						case MediaType.audio:
							this.LoadAudio(fileName);
							break;
						case MediaType.project:
							this.LoadProjectFile(fileName);
							break;
					}
				}
			}
		}
		#endregion

		#region UI Event Handling
		/// <summary>
		/// The output dialog starts in the folder of the last saved result, or in the result
		/// dialog's initial folder if nothing was saved yet. It suggests the first audio name of
		/// the first cut with "_cut" appended, so at least one cut with one audio name must exist.
		/// </summary>
		private void butCutAudioOnly_Click(object sender, EventArgs e)
		{
			// initial position
			if(this.saveResultDialog.FileName != "") 
			{
				saveResultAudioDialog.InitialDirectory = Path.GetDirectoryName(saveResultDialog.FileName);
			} 
			else 
			{
				saveResultAudioDialog.InitialDirectory = saveResultDialog.InitialDirectory;
			}
			saveResultAudioDialog.FileName = Path.GetFileNameWithoutExtension((string)State.Cuts[0].AudioNames[0]) + "_cut";
			if(saveResultAudioDialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
						
			// The extension the user typed is stripped, leaving directory plus base name for
			// ThreadControl; for example C:\out\movie_cut.mp2 becomes C:\out\movie_cut.
			string fileName = Path.Combine(Path.GetDirectoryName(saveResultAudioDialog.FileName), Path.GetFileNameWithoutExtension(saveResultAudioDialog.FileName));
			ThreadControl ctrl = new ThreadControl(State);
			ctrl.action = ActionType.ProcessCut;
			ctrl.ActionFileName = fileName;
			ctrl.Cuts = State.Cuts;
			ctrl.CutAudioOnly = true;
			if (ctrl.ShowDialog(this) == DialogResult.OK)
			{
				MessageBox.Show(Resource.CurrentResource["AUDIO_CUT_FINISHED"], "Cuttermaran");
			}
		}

		private void menuSettings_Click(object sender, System.EventArgs e)
		{
			GUI.Settings s = new GUI.Settings();
			if(s.ShowDialog(this) == DialogResult.OK)
			{
				// A new slider placement only reaches the scroller's page step when the settings
				// dialog is confirmed.
				this.VideoScroller.LargeChange = (int)Settings.SliderPlacement;
			}
		}

		private void butJump_Click(object sender, EventArgs e)
		{
			QuickJump q = new QuickJump(this.State.VideoStream, Settings.SecQuickJumpStep, this.State);
			if(q.ShowDialog() == DialogResult.OK)
			{
				this.GoToVideoPosition(q.NewPosition);
			}
			else 
			{
				// On cancel the current scroller value is shown again, so the display is refreshed
				// even though nothing moved.
				this.GoToVideoPosition(VideoScroller.Value);
			}
		}

		private void VideoScroller_Scroll(object sender, ScrollEventArgs e)
		{
			// With QuickSeek on, thumb drags are snapped back to the previous I-frame by rewriting
			// e.NewValue, so only frames that decode on their own are shown while dragging.
			if(Settings.QuickSeek == true && 
				(e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.ThumbPosition))
			{
				if(((Mpeg2Video)State.VideoStream).GetPicture(e.NewValue).picture_coding_type != (int) FrameType.I)
				{
                    e.NewValue = State.VideoStream.CalculatePrevFramePos(e.NewValue, FrameType.I);
				}
			}
		}

		private void VideoScroller_ValueChanged(object sender, System.EventArgs e)
		{
			this.GoToVideoPosition(this.VideoScroller.Value);
		}

		private void butPrevCutOut_Click(object sender, System.EventArgs e)
		{
			int newPos;
			// In normal mode the cut-out end steps by P-frames; in encode mode it steps by
			// B-frames, which allows finer end points.
			if(Settings.EncodeMode == false)
			{
				newPos = ((Mpeg2Video)currentCutOutFrame.VideoStream).CalculatePrevFramePos(currentCutOutFrame.EndFrame, FrameType.P);
			} 
			else 
			{
				newPos = ((Mpeg2Video)currentCutOutFrame.VideoStream).CalculatePrevFramePos(currentCutOutFrame.EndFrame, FrameType.B);
			}
			// The move is accepted only if no start frame is set (-1) or the new end is not before
			// the start. For example, with start 500 a step back to 480 is ignored.
			if(currentCutOutFrame.StartFrame == -1 || newPos >= currentCutOutFrame.StartFrame)
			{
				this.ModifyCurrentCutOutFrame(newPos);
			}
		}

		private void butNextCutOut_Click(object sender, System.EventArgs e)
		{
			int newPos;
			if(Settings.EncodeMode == false)
			{
				// Same stepping rule as the backward button, but forward from the current end
				// frame.
				newPos = ((Mpeg2Video)currentCutOutFrame.VideoStream).CalculateNextFramePos(currentCutOutFrame.EndFrame, FrameType.P);
			} 
			else 
			{
				newPos = ((Mpeg2Video)currentCutOutFrame.VideoStream).CalculateNextFramePos(currentCutOutFrame.EndFrame, FrameType.B);
			}
			if(currentCutOutFrame.StartFrame == -1 || newPos >= currentCutOutFrame.StartFrame)
			{
				this.ModifyCurrentCutOutFrame(newPos);
			}
		}

		private void ModifyCurrentCutOutFrame(int newPos)
		{
			// The display timer is paused while the preview bitmap is decoded in place, then
			// resumed at the end.
			this.displayTimer.Enabled = false;
			this.currentCutOutFrame.EndFrame = newPos;
			Bitmap bit = (Bitmap)this.picLastCutOut.Image;
			// The picture is decoded into the existing preview bitmap passed by ref rather than
			// into a new image.
			VideoDecoder.GetPicture(this.currentCutOutFrame.VideoStream, this.State, ConversionType.RGB24, this.currentCutOutFrame.EndFrame, ref bit);
			this.picLastCutOut.Invalidate();

			// This is a reference comparison: the cut being edited takes the new end frame only
			// when it is the same object as the cut-out point.
			if(this.currentCut == this.currentCutOutFrame) 
			{
				this.currentCut.EndFrame = this.currentCutOutFrame.EndFrame;
			}
			this.UpdateCutList();
			this.DrawInformations();
			// Every accepted end-point change marks the project as modified, so closing will ask
			// to save.
			this.State.IsModified = true;
			this.displayTimer.Enabled = true;
		}

		private void butStreamPoints_Click(object sender, EventArgs e)
		{
			StreamPoints s = new StreamPoints(State.VideoStream, State.AudioStreams);
			if(s.ShowDialog() == DialogResult.OK)
			{
				// The time chosen in the dialog is converted to a frame number using the video's
				// frames per second before jumping.
				int frameNumber = Helper.TimeToFrame(s.selectedTime, this.State.VideoStream.FramesPerSecond);
				this.GoToVideoPosition(frameNumber);
			}
		}

		private void menuSaveFrame_Click(object sender, EventArgs e)
		{
			if(this.picCurrent.Image != null) 
			{
				if(saveFrameDialog.ShowDialog(this) == DialogResult.OK) 
				{
					// get ending from file
					System.Drawing.Imaging.ImageFormat frmt = null;
					// The image format follows the chosen extension, case-insensitively. Any other
					// extension leaves frmt null, so nothing is saved and no message is shown.
					switch (Path.GetExtension(saveFrameDialog.FileName).ToLower()) 
					{
						case ".jpg":
							frmt = System.Drawing.Imaging.ImageFormat.Jpeg;
							break;
						case ".bmp":
							frmt = System.Drawing.Imaging.ImageFormat.Bmp;
							break;
						case ".png":
							frmt = System.Drawing.Imaging.ImageFormat.Png;
							break;
						case ".gif":
							frmt = System.Drawing.Imaging.ImageFormat.Gif;
							break;
					}
					if(frmt != null)
					{
						this.picCurrent.Image.Save(saveFrameDialog.FileName, frmt);
					}
				}
			}
		}

        private void butPlayPause_Click(object sender, System.EventArgs e)
        {
            if (!playerIsRunning)
            {
                displayTimer.Enabled = false;

                // Starting playback switches the PlayStart control group on and swaps the button
                // image to the pause icon taken from the assembly's embedded resources.
                ControlGroupMember.SetState(this, ControlGroup.PlayStart, true);
                System.IO.Stream iconStream = this.GetType().Assembly.GetManifestResourceStream("GUI.icons.pause.ico");
                System.Drawing.Bitmap bitPause = new Bitmap(iconStream);
                this.butPlayPause.Image = bitPause;

                // adjust playdelay, skip only I frames
                playTimer.Interval = (double)((Settings.SkipFramesPlay) + 1) * 1000 / (double)((Mpeg2Video)State.VideoStream).FramesPerSecond;
                // The interval set just above fires one tick per SkipFramesPlay + 1 frames: 40 ms
                // at 25 fps with SkipFramesPlay 0, and 120 ms with 2. Audio failures below are
                // caught and reported, and video playback still starts.
                try
                {
                    // Audio Player integration
                    if (State.AudioStreams.Count > 0)
                    {
                        // The first audio stream is played unless a row is selected in the audio
                        // list, in which case that stream is used.
                        int selectedAudio = 0;
                        if (listViewAudioStream.SelectedIndices.Count > 0)
                        {
                            selectedAudio = listViewAudioStream.SelectedIndices[0];
                        }
                        audioPlayer = new Audio(State.AudioStream(selectedAudio).StreamName);
                        // position in 100 ns units = (VideoScroller.Value / FPS) * 10^7
                        double positionInMs = (double)VideoScroller.Value / (double)((Mpeg2Video)State.VideoStream).FramesPerSecond
                            * 10L * 1000L * 1000L;
                        // Worked example of the seek value: scroller at frame 250 with 25 fps
                        // gives 10 s, so 100,000,000 units are passed.
                        audioPlayer.SeekCurrentPosition(positionInMs, SeekPositionFlags.AbsolutePositioning);
                        audioPlayer.Play();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Resource.CurrentResource["NO_AUDIO_CODEC"], Resource.CurrentResource["ERROR"]);
                }

                // play video
                playTimer.Enabled = true;
                playerIsRunning = true;

                // The start time is moved back by the current position, so elapsed wall time plus
                // that offset gives the frame number when no audio is playing.
                playStartTime = DateTime.Now.AddMilliseconds(-Helper.FramesToLong(VideoScroller.Value, State.VideoStream.FramesPerSecond));
            }
            else
            {
                // Pressing the button while playing stops at the decoder's current frame, not at
                // the scroller value.
                StopPlay(State.CurrentDecoder.CurrentPosition);
            }
        }

        /// <summary>
        /// Timer for playing
        /// </summary>
        private void playTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (playerIsRunning == true)
            {
                // position counted from video file
                int videoPosition;
                // position counted with the audio file
                if (audioPlayer != null)
                {
                    // With audio, the frame follows the audio clock: its position is multiplied by
                    // frames per second, so 4.0 at 25 fps gives frame 100.
                    if (audioPlayer.CurrentPosition < audioPlayer.Duration)
                    {
                        videoPosition = (int)(audioPlayer.CurrentPosition * (double)((Mpeg2Video)State.VideoStream).FramesPerSecond);
                    }
                    else
                    {
                        // At the end of the audio the player is released and the tick returns;
                        // later ticks then take the elapsed-time branch.
                        audioPlayer.Pause();
                        audioPlayer.Dispose();
                        audioPlayer = null;
                        return;
                    }
                }
                else
                {
                    // position counted by the elapsed time
                    videoPosition = (int)((DateTime.Now - this.playStartTime).TotalSeconds * (double)((Mpeg2Video)State.VideoStream).FramesPerSecond);
                }
                lblFramePos.Text = Helper.FramesToTimeString(videoPosition, ((Mpeg2Video)State.VideoStream).FramesPerSecond);
                // Reaching or passing the last picture stops playback at the decoder's current
                // position.
                if (videoPosition < State.VideoStream.PicturesCount)
                {
                    // The decoder only moves forward, one frame per call, until it reaches the
                    // target frame; frames in between are decoded but not shown.
                    while (State.CurrentDecoder.CurrentPosition < videoPosition)
                    {
                        State.CurrentDecoder.MoveNextFrame();
                    }
                    Bitmap bit = (Bitmap)picCurrent.Image;
                    if (State.CurrentDecoder.GetPicture(videoPosition, ref bit, true))
                    {
                        picCurrent.Invalidate();
                    }
                    else
                    {
                        // If the picture cannot be produced, playback stops one frame before the
                        // decoder's position.
                        StopPlay(State.CurrentDecoder.CurrentPosition - 1);
                    }
                }
                else
                {
                    StopPlay(State.CurrentDecoder.CurrentPosition);
                }
            }
        }

		private void StopPlay(int newPosition)
		{
            try
            {
				// The timer and flag are reset first so that no further tick starts decoding while
				// the player is torn down.
				playTimer.Enabled = false;
                playerIsRunning = false;
				if (audioPlayer != null)
				{
					try
					{
						// For some reason, sometimes when we call Pause,
						// the audio device seems to have already been disposed.
						// It doesn't throw an exception, so just ignore it.
						if (audioPlayer.State == Microsoft.DirectX.AudioVideoPlayback.StateFlags.Running)
						{
							audioPlayer.Pause();
						}
					}
					catch(NullReferenceException)
					{}
					finally
					{
						// The audio player is disposed even when Pause throws or is skipped; the
						// field itself is cleared in the outer finally.
						audioPlayer.Dispose();
					}
				}
				// Any exception here is shown to the user. The finally block then still re-enables
				// the controls, shows newPosition and restarts the display timer.
				System.IO.Stream iconStream = this.GetType().Assembly.GetManifestResourceStream("GUI.icons.play.ico");
				System.Drawing.Bitmap bitPlay = new Bitmap(iconStream);
				this.butPlayPause.Image = bitPlay;
				
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				ControlGroupMember.SetState(this, ControlGroup.PlayStart, false);
				this.GoToVideoPosition(newPosition);
				this.UpdateCutList();
				this.audioPlayer = null;
				this.DrawInformations();
				displayTimer.Enabled = true;

			}              
		}

		#region Audio Stream Management
		private void butMoveAudioUp_Click(object sender, EventArgs e)
		{
			// Moving up swaps the selected stream with the one above it in State.AudioStreams and
			// moves the list row the same way, so row index and stream index stay aligned. For
			// example, index 2 trades places with index 1.
			if(listViewAudioStream.SelectedIndices.Count > 0)
			{
				int index = listViewAudioStream.SelectedIndices[0];
				if(index > 0)
				{
					BasicAudioStream aud = State.AudioStream(index);
					State.AudioStreams[index] = State.AudioStreams[index-1];
					State.AudioStreams[index-1] = aud;
					ListViewItem lvItem = listViewAudioStream.Items[index];
					listViewAudioStream.Items.Remove(lvItem);
					listViewAudioStream.Items.Insert(index-1, lvItem);
				}
			}
		}

		private void butMoveAudioDown_Click(object sender, EventArgs e)
		{
			if(listViewAudioStream.SelectedIndices.Count > 0)
			{
				int index = listViewAudioStream.SelectedIndices[0];
				// The last stream cannot move down; otherwise it trades places with the next one,
				// in the list and in State alike.
				if(index < State.AudioStreams.Count-1)
				{
					BasicAudioStream aud = State.AudioStream(index);
					State.AudioStreams[index] = State.AudioStreams[index+1];
					State.AudioStreams[index+1] = aud;
					ListViewItem lvItem = listViewAudioStream.Items[index];
					listViewAudioStream.Items.Remove(lvItem); 
					listViewAudioStream.Items.Insert(index+1, lvItem);
				}
			}
		}

		/// <summary>
		/// The list is rebuilt from State.AudioStreams with one row per stream. The selected index
		/// is kept if it still exists and falls back to 0 otherwise.
		/// </summary>
		private void RebuildAudioStreamsListView()
		{
			// keep selection
			int currentSelectedIndex = 0;
			if(listViewAudioStream.SelectedIndices.Count > 0)
			{
				currentSelectedIndex = listViewAudioStream.SelectedIndices[0];
			}
			// prevent defaulting to item not existing
			if(currentSelectedIndex >= State.AudioStreams.Count)
			{
				currentSelectedIndex = 0;
			}
			// delete old entries
			listViewAudioStream.Items.Clear();
			for(int i=0; i<State.AudioStreams.Count;i++)
			{
				BasicAudioStream aud = State.AudioStream(i);
				string fileName = Path.GetFileName(aud.StreamName);
				// Length is treated as milliseconds added to an empty DateTime; for example 83500
				// shows as 00:01:23,500, followed by the sample count in brackets.
				string duration = new DateTime().AddMilliseconds((double)aud.Length).ToString("HH:mm:ss,fff");
				duration += string.Format(" ({0})", aud.SamplesCount);

				// Each row has seven columns; only file name and duration are filled here.
				ListViewItem item = new ListViewItem(new string[] { fileName, duration, "", "", "","",""});
				listViewAudioStream.Items.Add(item);
			}
			if(listViewAudioStream.Items.Count>0)
			{
				listViewAudioStream.Items[currentSelectedIndex].Selected = true;
				// The move buttons are enabled once any stream is listed; menuRemoveAudio_Click
				// disables them again when the list empties.
				butMoveAudioUp.Enabled = butMoveAudioDown.Enabled = true;
			}	
		}
		#endregion // Audio
		#endregion

		/// <summary>
		/// Navigate with the arrow keys through the video
		/// </summary>
		private void App_KeyDown(object sender, KeyEventArgs e)
		{
			if (State.VideoStream != null)
			{
				if (e.KeyCode == Keys.PageUp)
				{
					// Modifier priority is Shift, then Control, then Alt. PageUp alone goes to the
					// previous I-frame; Shift, Control or Alt select P-frame, B-frame or
					// custom-step navigation.
					if (e.Shift)
					{
						MoveToPicture(Navigation.PrevPFrame);
					}
					else if (e.Control)
					{
						MoveToPicture(Navigation.PrevBFrame);
					}
					else if (e.Alt)
					{
						MoveToPicture(Navigation.PrevCustomStep);
					}
					else
					{
						MoveToPicture(Navigation.PrevIFrame);
					}
					// Marking the key handled keeps PageUp from also reaching the focused control.
					e.Handled = true;
				}
				if (e.KeyCode == Keys.PageDown)
				{
					if (e.Shift)
					{
						MoveToPicture(Navigation.NextPFrame);
					}
					else if (e.Control)
					{
						MoveToPicture(Navigation.NextBFrame);
					}
					else if (e.Alt)
					{
						MoveToPicture(Navigation.NextCustomStep);
					}
					else
					{
						MoveToPicture(Navigation.NextIFrame);
					}
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Handles the update of the UI language
		/// </summary>
		private void Language_Change(object sender, EventArgs e)
		{
			// The language menu items are found by reflection over the form's private instance
			// fields whose names begin with "lang_". The clicked item is checked and all others
			// are unchecked.
			foreach (System.Reflection.FieldInfo field in this.GetType().GetFields(
				System.Reflection.BindingFlags.NonPublic|
				System.Reflection.BindingFlags.Instance))
			{
				if(field.Name.Substring(0,5)=="lang_") 
				{
					MenuItem item = (MenuItem)field.GetValue(this);
					if(item == sender)
					{
						item.Checked = true;
						// The part of the field name after "lang_" is stored as the language
						// setting.
						Settings.Language = field.Name.Substring(5);
					} 
					else 
					{
						item.Checked = false;
					}
				}
			}
			// A null e updates the check marks without the restart notice, so calling this with
			// null only syncs the menu.
			if(e != null)
			{
				MessageBox.Show(Resource.CurrentResource["RESTART"], Resource.CurrentResource["INFO"]);
			}
		}

        #region Process Startup actions
        private bool IsConnected
        {
            get
            {
                int flags = 0;
                // The connection flags are read into a local and discarded; only the boolean
                // result is used.
                return InternetGetConnectedState(out flags, 0);
            }
        }

        private void Process_StartUpActions(object sender, EventArgs e)
        {
            // The handler unsubscribes itself first, so start-up actions run only on the first
            // idle event after the form is shown.
            Application.Idle -= new EventHandler(this.Process_StartUpActions);
            try
            {
                // A non-null stream from the command-line parser is loaded as a project before any
                // command flags are checked.
                Stream s = CLI.ParseCommandLine(Environment.GetCommandLineArgs());
                if (s != null)
                {
                    this.LoadProjectFile(s);
					// execute any command
					if(State.CmdCut == true || State.CmdCutAudio == true) 
					{
						ThreadControl ctrl = new ThreadControl(State);
						ctrl.action = ActionType.ProcessCut;
						ctrl.ActionFileName = State.CmdOutFile;
						ctrl.Cuts = State.Cuts;
						ctrl.CutAudioOnly = State.CmdCutAudio;
						// After a command-line cut, the finished message is suppressed in
						// unattended mode, and the window closes if the close flag was given.
						if (ctrl.ShowDialog(this) == DialogResult.OK && State.CmdUnattended == false) 
						{
							MessageBox.Show(Resource.CurrentResource["AUDIO_CUT_FINISHED"], "Cuttermaran");
						}
						if(State.CmdCloseApp == true) 
						{
							this.Close();
						}
					}
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resource.CurrentResource["ERROR"]);
            }

			// the cut icons are inperfect so draw after loading project. Use this workaround 
			// in order to get good icons
			this.DrawInformations(); 

			try 
			{
				// The update check runs only when it is enabled, a connection is reported and the
				// start is not unattended. It also waits until UpdateInterval days have passed
				// since the last lookup; with interval 7 and a last lookup on the 1st, it runs
				// from the 8th on.
				if(Settings.UseUpdateDetection == true && this.IsConnected == true && State.CmdUnattended == false) 
				{
					int updateInterval = int.Parse(System.Configuration.ConfigurationSettings.AppSettings["UpdateInterval"]);
					if(Settings.LastUpdateLookup.AddDays((double)updateInterval) <= DateTime.Today)
					{
						string url = System.Configuration.ConfigurationSettings.AppSettings["UpdateDetectUrl"];
						string myVersion = System.Configuration.ConfigurationSettings.AppSettings["Version"];
						data.VersionData  vd = new data.VersionData();
						XmlReaderSettings readerSettings = new XmlReaderSettings();
						// DTD processing is prohibited when the remote version file is read.
						readerSettings.DtdProcessing = DtdProcessing.Prohibit;
						using(XmlReader reader = XmlReader.Create(url, readerSettings))
						{
							vd.ReadXml(reader);
						}
						data.VersionData.VersionsRow myVersionRow = vd.Versions.FindByName("Cuttermaran");
						// Any difference between the version strings triggers the prompt; they are
						// compared as strings, not ordered, so a lower remote version also
						// prompts.
						if(myVersionRow.Version != myVersion)
						{
							string message = Resource.CurrentResource.FormatMessage("NEW_VERSION", myVersion, myVersionRow.Version, myVersionRow.ReleaseDate.ToShortDateString());
							message = message.Replace("<br>", Environment.NewLine);
							DialogResult res = MessageBox.Show(this, message, Resource.CurrentResource["INFO"], MessageBoxButtons.YesNo);
							if(res == DialogResult.Yes) 
							{
								Uri updateUri;
								// The offered link is opened only if it parses as an absolute http
								// or https URI; anything else is ignored without a message.
								if(Uri.TryCreate(myVersionRow.UpdateUrl, UriKind.Absolute, out updateUri)
									&& (updateUri.Scheme == Uri.UriSchemeHttp || updateUri.Scheme == Uri.UriSchemeHttps))
								{
									Process.Start(updateUri.AbsoluteUri);
								}
							}
						}
						// The lookup date is stored only after a completed check; an exception
						// skips this line, so the check is retried on the next start.
						Settings.LastUpdateLookup = DateTime.Today;
					}
				}
			}
			catch 
			{
				// ignored controlled. Program must not crash because no internet connection,
				// internet service unavailable, ...
			}
		}

		private void cmCutList_Popup(object sender, EventArgs e)
		{
			// With no selection every context menu item is hidden.
			bool visible = lwCutList.SelectedItems.Count!=0;
			foreach (MenuItem i in cmCutList.MenuItems)
			{
				i.Visible = visible;
			}
			if(visible == true && lwCutList.SelectedItems.Count == 1) 
			{
				ListViewItem subj = lwCutList.SelectedItems[0];
				// For a single cut from a different video than the one loaded, the go-to-cut items
				// are hidden, since their frame numbers belong to that other video.
				if(this.State.VideoStream.StreamName != State.Cuts[subj.Index].VideoName) 
				{
					menuGotoCutIn.Visible = false;
					menuGotoCutOut.Visible = false;
				}
			}
		}

		private void menuEditCut_Click(object sender, System.EventArgs e)
		{
			if(lwCutList.SelectedItems.Count == 1) 
			{
				ListViewItem subj = lwCutList.SelectedItems[0];
				
				int currentPos = VideoScroller.Value;
				
				// Editing takes the cut out of the list and makes its video and audio the current
				// ones. The scroller position is saved first and restored afterwards.
				State.VideoStream = (Mpeg2Video)State.Cuts[subj.Index].VideoStream;
				// needed in order to force reloading the video data
				this.InitAfterVideoOpen();

				// The cut's audio list is cloned, so adding, removing or reordering streams in the
				// editor changes State's list and not the cut's.
				State.AudioStreams = (ArrayList)State.Cuts[subj.Index].AudioStreams.Clone();
				InitAfterAudioOpen();
				// The removed cut is kept in currentCut so that later changes to the cut-out point
				// can update it.
				currentCut = State.Cuts[subj.Index];
				State.Cuts.RemoveAt(subj.Index);
				
				this.GoToVideoPosition(currentPos);
				this.UpdateCutList();
				this.DrawInformations();
			}
		}

		private void menuGotoCutIn_Click(object sender, System.EventArgs e)
		{
			if(lwCutList.SelectedItems.Count == 1) 
			{
				ListViewItem subj = lwCutList.SelectedItems[0];
				GoToVideoPosition(State.Cuts[subj.Index].StartFrame);
			}
		}

		private void menuGotoCutOut_Click(object sender, System.EventArgs e)
		{
			if(lwCutList.SelectedItems.Count == 1) 
			{
				ListViewItem subj = lwCutList.SelectedItems[0];
				GoToVideoPosition(State.Cuts[subj.Index].EndFrame);
			}
		}

		private void menuDeleteCut_Click(object sender, System.EventArgs e)
		{
			if(this.lwCutList.SelectedIndices.Count > 0)
			{
				// Only the first selected cut is removed. The cut-out preview and point are reset
				// whether or not anything was selected.
				State.Cuts.RemoveAt(this.lwCutList.SelectedIndices[0]);
			}
			
			// reset current end edit
			picLastCutOut.Image = null;
			currentCutOutFrame = new CutPoint();
			
			UpdateCutList();
			State.IsModified = true;
			DrawInformations();
		}

		private void lwCutList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyData == Keys.Delete) 
			{
				// The Delete key goes through the same handler as the context menu.
				this.menuDeleteCut_Click(lwCutList, new EventArgs());
			}
		}

		private void cmAudio_Popup(object sender, System.EventArgs e)
		{
			bool visible = listViewAudioStream.SelectedItems.Count!=0;
			foreach (MenuItem i in cmAudio.MenuItems)
			{
				i.Visible = visible;
			}
		}

		private void menuRemoveAudio_Click(object sender, System.EventArgs e)
		{
			if(listViewAudioStream.SelectedIndices.Count > 0)
			{
				// The row and the stream at the same index are removed together, which keeps both
				// lists aligned.
				int audIndex = listViewAudioStream.SelectedIndices[0];
				listViewAudioStream.Items.RemoveAt(audIndex);
				State.AudioStreams.RemoveAt(audIndex);
			} 
			else
			{
				return;
			}
			if(listViewAudioStream.Items.Count==0)
			{
				this.butMoveAudioUp.Enabled = this.butMoveAudioDown.Enabled =  false;
			}
			// After a removal the first remaining row is selected, so the audio buttons and menu
			// always have a target.
			if(listViewAudioStream.Items.Count > 0 && listViewAudioStream.SelectedItems.Count == 0)
			{
				listViewAudioStream.Items[0].Selected = true;
			}
		}

        private void listViewAudioStream_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                this.menuRemoveAudio_Click(listViewAudioStream, new EventArgs());
            }
        }

		private void menuAdjustDelay_Click(object sender, System.EventArgs e)
		{
			if(listViewAudioStream.SelectedIndices.Count > 0)
			{
				BasicAudioStream aud = State.AudioStream(listViewAudioStream.SelectedIndices[0]);
				AudioStartDelay dia = new AudioStartDelay();
				dia.AudioFileName = Path.GetFileName(aud.StreamName);
				dia.StartDelay = aud.StartDelay;
				if(dia.ShowDialog(this) == DialogResult.OK)
				{
					// The new delay is written straight onto the selected stream object, and the
					// view is redrawn; the modified flag is not set here.
					aud.StartDelay = dia.StartDelay;
					DrawInformations();
				}
			}
		}

		/// <summary>
		/// Start displaytimer after App got the focus so the current position is shown
		/// and the navigation of the video is possible by the arrow keys
		/// </summary>
		private void App_Activated(object sender, EventArgs e)
		{
			// Both activation handlers leave the display timer alone during playback, since
			// StopPlay re-enables it at the end.
			if (!playerIsRunning)
			{
				displayTimer.Enabled = true;
			}
		}
		/// <summary>
		/// Stop displaytimer after app lost the focus so just the playing frame is redrawn
		/// </summary>
		private void App_Deactivate(object sender, EventArgs e)
		{
			if (!playerIsRunning)
			{
				displayTimer.Enabled = false;
			}
		}
		#endregion
		/// <summary>
		/// Navigate to the next current position
		/// </summary>
		private void MoveToPicture(Navigation nav)
		{
			switch (nav)
			{
				case Navigation.NextIFrame:
					GoToVideoPosition(State.VideoStream.CalculateNextFramePos(
                        VideoScroller.Value, FrameType.I));
					break;
				case Navigation.NextPFrame:
					GoToVideoPosition(State.VideoStream.CalculateNextFramePos(
                        VideoScroller.Value, FrameType.P));
					break;
				case Navigation.NextBFrame:
					GoToVideoPosition(State.VideoStream.CalculateNextFramePos(
                        VideoScroller.Value, FrameType.B));
					break;
				case Navigation.PrevIFrame:
					GoToVideoPosition(State.VideoStream.CalculatePrevFramePos(
						VideoScroller.Value, FrameType.I));
					break;
				case Navigation.PrevPFrame:
					GoToVideoPosition(State.VideoStream.CalculatePrevFramePos(
                        VideoScroller.Value, FrameType.P));
					break;
				case Navigation.PrevBFrame:
					GoToVideoPosition(State.VideoStream.CalculatePrevFramePos(
                        VideoScroller.Value, FrameType.B));
					break;
                case Navigation.NextCustomStep:
                    // Custom steps move the scroller value by Settings.CustomPlacementStep frames,
                    // with no frame-type snapping; for example, with step 50, frame 1000 goes to
                    // 1050 or 950.
                    GoToVideoPosition(VideoScroller.Value + Settings.CustomPlacementStep);
                    break;
                case Navigation.PrevCustomStep:
                    GoToVideoPosition(VideoScroller.Value - Settings.CustomPlacementStep);
                    break;
			}
		}
	}
}
