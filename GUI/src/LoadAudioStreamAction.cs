/*
 * Detects the audio format of a file, creates a matching stream and indexes the file, reporting
 * progress through this action. Callers read AudioStream after Return.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Zenrario.AVStreams;

namespace GUI.Actions {
	public class LoadAudioStreamAction : ActionObject {

		private BasicAudioStream audioStream;
		private string actionFileName;

		public LoadAudioStreamAction(string filename) : base(null) {
			actionFileName= filename;
		}

		public override void Run() {
			try{
				int offset;
				AudioMode amType= AudioType.GetAudioType(actionFileName, out offset);
				audioStream= AudioType.Create(amType);
				// A null stream means the format was not recognised, so the message is shown here
				// and Return gets no exception to avoid a second error.
				if (audioStream != null) {
					audioStream.CreateIndex(actionFileName, this);
					Return(true, null);
				} else {
					MessageBox.Show(StringResources.Resource.CurrentResource.FormatMessage("UNKNOWN_AUDIO_FORMAT", Path.GetFileName(actionFileName)), StringResources.Resource.CurrentResource["ERROR"]);
					Return(false, null);
				}
			} catch (Exception e) {
				// Wrapping the error in ApplicationException makes Return show a plain message box
				// that includes the stack trace.
				Return(false, new ApplicationException("Stream Error: " + e.Message+e.StackTrace, e));
			}
		}

		public BasicAudioStream AudioStream {
			get {
				return audioStream;
			}
		}
	}
}
