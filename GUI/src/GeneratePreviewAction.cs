/*
 * Renders short preview clips around each cut point into temporary files and appends their names
 * to the collections passed in, which the caller reads after Return. Each clip combines the
 * LimitLeft copy of one cut with the LimitRight copy of the next, both bounded by SecCutPreview.
 * Example: three cuts with both margins enabled give four clips.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;

using Zenrario.AVStreams;
using Zenrario.Algorithms;

using GUI.data;

namespace GUI.Actions {
	public class GeneratePreviewAction : ActionObject {

		private StringCollection videoFiles = null;
		private System.Collections.ArrayList audioFiles = null;
		private CutList cuts;

		private bool useLeftMargin;
		private bool useRightMargin;

		public GeneratePreviewAction(StringCollection videoList, System.Collections.ArrayList audioList, StateController sc, bool leftMargin, bool rightMargin, CutList usedCuts) : base(sc) {
			cuts= usedCuts;
			videoFiles= videoList;
			audioFiles= audioList;
			useLeftMargin= leftMargin;
			useRightMargin= rightMargin;
		}


		public override void Run() {
			try {
				StringCollection vList;
				StringCollection aList;
				StringCollection cList;

				string tempName= String.Format("Y{0}", Guid.NewGuid());

				cuts.RecalculateAudioCuts();

				CutList preCut= new CutList();
				// Without the left margin, the first cut only seeds preCut and gives no clip of
				// its own.
				for(int i= 0; i< cuts.Count; i++) {
					CutPoint currentCut= cuts[i];

					if (i != 0 || useLeftMargin) {
						preCut.Add(CutPoint.LimitRight(currentCut, Configuration.Settings.CurrentSettings.SecCutPreview));

						preCut.Cut(Path.Combine(Configuration.Settings.CurrentSettings.TempDir, tempName), false, out vList, out aList, out cList, this);
						foreach (string v in vList) videoFiles.Add(v);
						// Each entry added here is the whole audio-name collection of one clip.
						audioFiles.Add(aList);
					}

					// Every clip gets a fresh base name so the clips' files do not collide.
					tempName= String.Format("Y{0}", Guid.NewGuid());
					preCut= new CutList();
					preCut.Add(CutPoint.LimitLeft(currentCut, Configuration.Settings.CurrentSettings.SecCutPreview));
				}

				// preCut still holds the LimitLeft copy of the last cut, and it is rendered only
				// with the right margin.
				if (useRightMargin) {
					preCut.Cut(Path.Combine(Configuration.Settings.CurrentSettings.TempDir, tempName), false, out vList, out aList, out cList, this);
					foreach (string v in vList) videoFiles.Add(v);
					audioFiles.Add(aList);
				}

				Return(true, null);
			} catch (Exception e) {
				Return(false, e);
			}
		}
	}
}
