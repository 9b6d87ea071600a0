/*
 * Totals the joined length of all cuts for the video and for each audio stream, and shows how far
 * each audio total differs from the video in milliseconds. The list is rebuilt from State.Cuts
 * whenever State reports a changed cut or a reset to defaults; it has no selection or actions of
 * its own.
 */
using System;
using System.Windows.Forms;
using StringResources;
using Zenrario.Algorithms;
using Zenrario.AVStreams;
using Zenrario.Common;

namespace GUI.MainForm
{
	/// <summary>
	/// Summary of the cut result: the length of the joined video and of each joined audio stream
	/// with its difference to the video.
	/// </summary>
	public class ResultCtrl : MainBaseControl
	{
		private ListView lvResult;

		public ResultCtrl()
		{
			lvResult = new ListView();
			lvResult.View = View.Details;
			lvResult.FullRowSelect = true;
			lvResult.Dock = DockStyle.Fill;
			lvResult.Columns.Add("", 120, HorizontalAlignment.Left);
			lvResult.Columns.Add(Resource.CurrentResource[Resource.COL_VIDEO_LENGTH], 100, HorizontalAlignment.Left);
			lvResult.Columns.Add("ms", 80, HorizontalAlignment.Right);
			Controls.Add(lvResult);

			State.CutPointModified += new CutPointModifiedDelegate(OnCutPointModified);
			State.SetDefaults += new SetDefaultsDelegate(OnSetDefaults);
		}

		private void UpdateResult()
		{
			lvResult.Items.Clear();
			if (State.Cuts.Count == 0)
				return;
			// The frame rate and audio stream count come from the first cut and are applied to all
			// cuts.
			decimal fps = State.Cuts[0].VideoStream.FramesPerSecond;
			int frames = 0;
			foreach (CutPoint cp in State.Cuts)
				frames += cp.EndFrame - cp.StartFrame + 1;
			decimal videoMs = Helper.FramesToDecimal(frames, fps);
			lvResult.Items.Add(Resource.CurrentResource[Resource.ROW_RESULT_VIDEO]).SubItems.AddRange(new string[] {
				Helper.FramesToTimeString(frames, fps), Helper.DecimalRoundedToString(videoMs, 0) });

			// Row j+1 sums stream j of every cut, so each cut is indexed by the first cut's stream
			// count.
			for (int j = 0; j < State.Cuts[0].AudioStreams.Count; j++)
			{
				decimal audioMs = 0;
				foreach (CutPoint cp in State.Cuts)
				{
					BasicAudioStream audio = (BasicAudioStream)cp.AudioStreams[j];
					AudioCutInfo info = cp.AudioInfo(j);
					// the packets of the cut plus the silent packets padded around them
					audioMs += audio.GetSample(info.EndFrame).absFrameEndTime - audio.GetSample(info.StartFrame).absFrameTime
						+ (info.LeftPaddingFrames + info.RightPaddingFrames) * audio.GetSample(info.StartFrame).FrameTime;
				}
				lvResult.Items.Add(String.Format("{0} {1}", Resource.CurrentResource[Resource.ROW_RESULT_AUDIO], j + 1)).SubItems.AddRange(new string[] {
					Helper.DecimalToTimeString(audioMs), Helper.DecimalRoundedToString(audioMs - videoMs, 0) });
			}
		}

		private void OnCutPointModified(int selectedCutIndex, bool cutOutOnly)
		{
			UpdateResult();
		}

		private void OnSetDefaults(bool newProject)
		{
			UpdateResult();
		}
	}
}
