/*
 * Redraws the video frame on each timer tick whenever the scroller no longer matches the decoder
 * position, and copies the muxing checkbox into Settings.
 */
namespace GUI
{
	public partial class App : System.Windows.Forms.Form
	{
		/// <summary>
		/// This timer is the main timer for the DisplayLoop.
		/// </summary>
		private void displayTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			try
			{
				if(State.CurrentDecoder != null)
					if((State.CurrentDecoder.CurrentPosition!= this.VideoScroller.Value 
						&& this.VideoScroller.Value < ((AVStreams.BasicVideoStream)State.VideoStream).PicturesCount) || this.initDisplayLoop)
					{
						// The init flag forces one redraw even when positions match, rewinding the
						// scroller to frame 0 first.
						if(initDisplayLoop)
						{
							initDisplayLoop = false;
							this.VideoScroller.Value = 0;
						}
					
						System.Drawing.Bitmap tmpBmp = (System.Drawing.Bitmap)this.picCurrent.Image;
						if(State.CurrentDecoder.GetPicture(this.VideoScroller.Value, ref tmpBmp, true))
						{
							// An empty box takes the bitmap handed back through ref; otherwise the
							// box is only invalidated so it repaints the image it already holds.
							if(this.picCurrent.Image == null)
								this.picCurrent.Image = tmpBmp;
							else
								this.picCurrent.Invalidate();
						}

						DrawInformations();
					}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Set the muxing mode for saving.
		/// </summary>
		private void checkUseMuxing_CheckedChanged(object sender, System.EventArgs e)
		{
			Settings.MuxingMode = this.checkUseMuxing.Checked;
		}
	}
}
