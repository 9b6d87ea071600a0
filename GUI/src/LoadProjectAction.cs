/*
 * Reads a project from XML into StateData, then reopens and indexes every referenced video and
 * audio file. It restores their suggestion points, audio start delays and video markers. The
 * streams are keyed by FileID in hashtables, and the markers by lower-cased file name. Callers
 * read the results through the properties after Return. The input stream is closed whether or not
 * loading succeeds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using Zenrario.AVStreams;

namespace GUI {
	public class LoadProjectAction : ActionObject {

		private GUI.data.StateData data= null;
		private Hashtable video_streams;
		private Hashtable audio_streams;
		private Stream actionStream;

		// Filename -> SortedList with Frame-Number (Int) -> null
		private Hashtable videoMarker;

		public LoadProjectAction(Stream contentStream) : base(null) {
			actionStream= contentStream;
			videoMarker= new Hashtable();
		}

		/// <summary>
		/// Duplicate positions are ignored, and the SortedList keeps positions in ascending order.
		/// </summary>
		private void SetMarker(string streamName, int position) {
			SortedList positionList= CurrentMakerList(streamName);
			if (!positionList.Contains(position)) {
				positionList.Add(position, null);
			}
		}

		private SortedList CurrentMakerList(string streamName) {
			// Lower-casing lets file names that differ only in case share one marker list.
			streamName= streamName.ToLower();
			if (!videoMarker.Contains(streamName)) {
				videoMarker[streamName]= new SortedList();
			}

			return((SortedList) videoMarker[streamName]);
		}

		public override void Run() {
			try {
				data= new GUI.data.StateData();
				data.ReadXml(actionStream);

				video_streams= new Hashtable();
				Mpeg12Video mpegStream;
				foreach (GUI.data.StateData.usedVideoFilesRow fName in data.usedVideoFiles) {
					mpegStream= new Mpeg12Video();
					mpegStream.CreateIndex(fName.FileName, this);
					foreach (GUI.data.StateData.VideoSuggestionPointRow pointRow in fName.GetVideoSuggestionPointRows()) {
						mpegStream.AddInterestingPoint(pointRow.FrameNr, pointRow.Text);
					}
					foreach (GUI.data.StateData.VideoMarkerRow markerRow in fName.GetVideoMarkerRows()) {
						// Markers are keyed by file name, not by FileID like the streams.
						SetMarker(fName.FileName, markerRow.FrameNr);
					}
					// A later row with the same FileID replaces the earlier stream.
					video_streams[fName.FileID]= mpegStream;
				}

				audio_streams= new Hashtable();
				foreach (GUI.data.StateData.usedAudioFilesRow fName in data.usedAudioFiles) {
					int offset;
					AudioMode amType= AudioType.GetAudioType(fName.FileName, out offset);
					BasicAudioStream bas= AudioType.Create(amType);
					if (bas != null) {
						bas.CreateIndex(fName.FileName, this);
						// A null StartDelay leaves the stream's own default in place.
						if (!fName.IsStartDelayNull()) {
							bas.StartDelay= fName.StartDelay;
						}
						foreach (GUI.data.StateData.AudioSuggestionPointRow pointRow in fName.GetAudioSuggestionPointRows()) {
							bas.AddInterestingPoint(pointRow.Timems, pointRow.Text);
						}
						audio_streams[fName.FileID]= bas;
		
					} else {
						// One unrecognised audio file aborts the whole project load.
						throw new ApplicationException(StringResources.Resource.CurrentResource.FormatMessage("UNKNOWN_AUDIO_FORMAT", fName.FileName));
					}
				}

				Return(true, null);
			} catch (System.Xml.XmlException) {
				Return(false, new ApplicationException(StringResources.Resource.CurrentResource["INVALID_PROJECT_FILE"]));
			} catch (System.IO.FileNotFoundException fnfe) {
				Return(false, new ApplicationException(fnfe.Message));
			} catch (Exception e) {
				Return(false, e);
			} finally {
				// Runs after Return has already reported to the host.
				actionStream.Close();
			}
		}

		public GUI.data.StateData State {
			get {
				return data;
			}
		}

		public Hashtable VideoStreams {
			get {
				return video_streams;
			}
		}

		public Hashtable AudioStreams {
			get {
				return audio_streams;
			}
		}

		public Hashtable VideoMarker {
			get {
				return videoMarker;
			}
		}

	}
}
