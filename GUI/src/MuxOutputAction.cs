/*
 * Builds a MuxingData set describing the video, audio and chapter inputs and passes it to the
 * configured muxer. Afterwards it deletes every temporary file with the generated base name.
 * Success requires the muxer to return 0. A missing muxer or a failing assembly provider is
 * reported as failure.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;

using Zenrario.AVStreams;
using Zenrario.Common;

using GUI.data;
using Configuration.data;

namespace GUI.Actions {

	public class MuxOutputAction : ActionObject {
		private bool isMpeg2;

		private StringCollection videoFiles;
		private StringCollection audioFiles;
		private StringCollection chapterFiles;

		public MuxOutputAction(StringCollection videos, StringCollection audios, StringCollection chapter, bool mpeg2, StateController sc) : base(sc) {
			videoFiles= videos;
			audioFiles= audios;
			chapterFiles= chapter;
			isMpeg2= mpeg2;
		}

		public override void Run() {
			try{
				ProgressDescription= StringResources.Resource.CurrentResource["MULTIPLEX_RESULT"];
				string resultFileName= Path.Combine(Configuration.Settings.CurrentSettings.TempDir, String.Format("X{0}", Guid.NewGuid()));

				// Generate the right XML-Source
				MuxingData muxData= new MuxingData();
				MuxingData.MuxInfoRow muxInfo= muxData.MuxInfo.NewMuxInfoRow();

                if (isMpeg2)
                {
                    // MPEG-1 uses type 0 and MPEG-2 uses the configured target plus one, so a
                    // target of 0 gives 1.
                    muxInfo.MuxType = Configuration.Settings.CurrentSettings.MPEG2MuxTarget + 1;
                }
                else
                {
                    muxInfo.MuxType = 0;
                }
				muxInfo.VideoType= isMpeg2 ? "Mpeg2" : "Mpeg1";

				// Entry 0 is the input video and entry 1 the output file, so the collection needs
				// at least two entries. Otherwise the indexer throws and Return shows the error.
				muxInfo.VideoFile= (string)videoFiles[0];
				muxInfo.OutputMPG= (string)videoFiles[1];
                // Running unattended from the command line overrides the MuxPause setting.
                if (state.CmdUnattended)
                {
                    muxInfo.Unattended = true;
                }
                else
                {
                    muxInfo.Unattended = !Configuration.Settings.CurrentSettings.MuxPause;
                }
				muxInfo.UICulture= Thread.CurrentThread.CurrentUICulture.Name;

				muxData.MuxInfo.AddMuxInfoRow(muxInfo);

				foreach (string file in audioFiles) {
					// Empty audio names are skipped so they never become rows.
					if (file != String.Empty) {
						muxData.Audio.AddAudioRow(file, muxInfo);
					}
				}

				foreach (string cf in chapterFiles) {
					muxData.Chapter.AddChapterRow(cf, muxInfo);
				}

				int convRes= -1;

				// Without a configured muxer, convRes stays -1 and the action reports failure
				// after the message.
				if (Configuration.Settings.CurrentSettings.UsedMuxerInfo != null) {
					convRes= GUIHelper.CallExternalTool(Configuration.Settings.CurrentSettings.UsedMuxerInfo, muxData,  Path.ChangeExtension(resultFileName, ".xml"));
				} else {
					MessageBox.Show(StringResources.Resource.CurrentResource["NO_MUXER"], StringResources.Resource.CurrentResource["ERROR"]);
				}

				// Remove the temporary files
				string[] files= Directory.GetFiles(Path.GetDirectoryName(resultFileName), Path.GetFileNameWithoutExtension(resultFileName)+".*");
				foreach (string fileName in files) {
					 File.Delete(fileName);
				}

				Return(convRes == 0, null);
			} catch (System.Reflection.TargetInvocationException) {
				Return(false, null);
			} catch (Exception e) {
				Return(false, e);
			}
		}
	}
}
