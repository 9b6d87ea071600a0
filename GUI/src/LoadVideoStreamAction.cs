/*
 * Always opens the file as MPEG-1/2 video and indexes it with progress. The field is assigned
 * before indexing, so VideoStream is non-null even if indexing fails.
 */
using System;
using System.Windows.Forms;

using Zenrario.AVStreams;

namespace GUI.Actions {
	public class LoadVideoStreamAction : ActionObject {

		private BasicVideoStream videoStream;
		private string actionFileName;
		
		public LoadVideoStreamAction(string filename) : base(null) {
			actionFileName= filename;
		}

		public override void Run() {
			try{
				videoStream= new Mpeg12Video();
				videoStream.CreateIndex(actionFileName, this);
				Return(true, null);
			} catch (Exception e) {
				Return(false, e);
			}
		}

		public BasicVideoStream VideoStream {
			get {
				return videoStream;
			}
		}
	}
}
