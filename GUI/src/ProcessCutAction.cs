/*
 * Recalculates the audio cuts and then cuts the streams into actionFileName, passing the inherited
 * CreateVideoDelta as the EncodePartDelegate callback. With cutAudioOnly set, only audio is cut.
 * The video, audio and chapter file lists the cut produces are exposed after Return.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Zenrario.AVStreams;

namespace GUI {
	public class ProcessCutAction : ActionObject {
		private Zenrario.Algorithms.CutList cuts;
		private string actionFileName;

		private bool  cutAudioOnly;
		
		private ArrayList videoFiles;
		private ArrayList audioFiles;
		private ArrayList chapterFiles;

		public ProcessCutAction(Zenrario.Algorithms.CutList cl, string filename, bool audioOnly, StateController sc) : base(sc) {
			cuts= cl;
			actionFileName= filename;
			cutAudioOnly= audioOnly;
		}

		public override void Run() {
			try {

				// Audio cuts are recalculated before cutting so they match the current list.
				cuts.RecalculateAudioCuts();
				cuts.Cut(actionFileName, cutAudioOnly, new Mpeg12Video.EncodePartDelegate(CreateVideoDelta), out videoFiles, out audioFiles, out chapterFiles,this);
				Return(true, null);
			} catch (Exception e) {
				Return(false, e);
			}
		}

		public ArrayList VideoFiles {
			get {
				return videoFiles;
			}
		}

		public ArrayList AudioFiles {
			get {
				return audioFiles;
			}
		}

		public ArrayList ChapterFiles {
			get {
				return chapterFiles;
			}
		}
	}
}
