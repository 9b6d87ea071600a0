/*
 * Scans forward from the decoder's position for the frame whose luma best matches the end frame of
 * a cut, looking at most SecCutOutSearch seconds ahead. It stops early on an exact match or when
 * KeepRunning is cleared. The best frame found is left in ResultPosition.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Zenrario.Algorithms;
using Zenrario.AVStreams;

namespace GUI.Actions {
	public class SearchPictureAction : ActionObject {
		private Zenrario.Algorithms.CutPoint currentCutOutFrame;
		private BasicVideoStream videoStream;

		private int resultPosition;

		public SearchPictureAction(StateController sc, Zenrario.Algorithms.CutPoint cutOutFrame) : base(sc) {
			currentCutOutFrame= cutOutFrame;
			videoStream= sc.VideoStream;
		}

		public override void Run() {
			try {
				ProgressDescription= StringResources.Resource.CurrentResource["SCANNING_PICS"];
				Mpeg12Video vs= state.VideoStream;
				int currentPosition= state.CurrentDecoder.CurrentPosition;

				// When the decoder sits on the cut's own end frame, the search starts one frame
				// later so that frame cannot match itself.
				if (vs.StreamName == currentCutOutFrame.VideoName && currentCutOutFrame.EndFrame == currentPosition) {
					currentPosition++;
				}

				if (currentPosition >= state.VideoStream.PicturesCount) {
					// Nothing to search past the last picture.
					Return(false, null);
					return;
				}

				FrameInfoStruct fis;
				byte[] sourceData= null;

				VideoDecoder.GetPicture(currentCutOutFrame.VideoStream, Configuration.ConversionType.__yv12, currentCutOutFrame.EndFrame, out fis, out sourceData);

				// If no frame is comparable, the start position is the result.
				resultPosition= currentPosition;
    
				decimal bestDifference= Decimal.MaxValue;
				using (VideoDecoder vd= VideoDecoder.Create(state.VideoStream, Configuration.ConversionType.__yv12)) {
					vd.GoToFrame(currentPosition);
					// Example: start 100, 5 seconds at 25 fps scans frames 100 to 224, and never
					// reaches PicturesCount-1.
					for (int frameNumber= currentPosition; (frameNumber < currentPosition + Configuration.Settings.CurrentSettings.SecCutOutSearch*videoStream.FramesPerSecond)  && (frameNumber < videoStream.PicturesCount-1); frameNumber++) {
						if (!KeepRunning) {
							break;
						}
						// In that example, frame 150 reports 100*50/125 = 40 percent.
						PercentageComplete= 100*(frameNumber-currentPosition)/(Configuration.Settings.CurrentSettings.SecCutOutSearch*videoStream.FramesPerSecond);
						try {
							fis= vd.CurrentFrameInfo;
							// Frames whose buffer size differs from the reference cannot be
							// compared and are skipped.
							if (fis.size + 2*fis.chroma_size != sourceData.Length) {
								continue;
							}

							// Only the first fis.size bytes, the luma plane, are compared.
							decimal diff= PictureHelper.Compare(sourceData, fis.Y, fis.size);
							if (diff < bestDifference) {
								bestDifference= diff;
								resultPosition= frameNumber;
							}
							if (diff == 0) {
								break;
							}
						} finally {
							// Runs on continue and break too, but does not step past
							// PicturesCount-2.
							if (frameNumber < videoStream.PicturesCount-2) {
								vd.MoveNextFrame();
							}
						}
					}
				}

				Return(true, null);
			} catch (Exception e) {
				Return(false, e);
			}
		}

		public int ResultPosition {
			get {
				return resultPosition;
			}
		}
	}
}
