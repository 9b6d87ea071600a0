/*
 * Holds an ordered list of cut segments of a video and derives per-segment data from it: chapter
 * marks spaced evenly over the joined output, and, for each audio stream, the packet range, delays
 * and padding that best match each video segment's boundaries. Both computations walk the cuts in
 * order and carry a value from one cut to the next, so after cuts are edited or reordered they
 * must be rerun. Audio alignment uses two private helpers that pick the nearest packet boundary
 * and work out whether padding packets can absorb the remaining gap.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using Zenrario.AVStreams;

namespace Zenrario.Algorithms
{
	public class BaseCutList : ArrayList
	{
		public BaseCutList():base()
		{
		}

		/// <summary>
		/// Hides the ArrayList indexer with a typed one; an item added through the untyped base
		/// members that is not a CutPoint makes the getter throw on the cast.
		/// </summary>
		new public CutPoint this[int index]
		{
			get { return (CutPoint)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>
		/// Writes the cuts into files named after destFileName. The list that knows the output
		/// settings (GUI.CutList) overrides it; this base list only computes.
		/// </summary>
		public virtual void Cut(string destFileName, bool audioOnly, out StringCollection VideoNames, out StringCollection AudioNames, out StringCollection chapterNames, IProcessInformation pi)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Spacing is measured on the joined output, not per cut: ChapterOffset is how far into the
		/// current cut the next mark falls. Example at 25 fps with minutes 5, giving a step of
		/// 7500: a cut 0-9999 gets marks 0 and 7500 and leaves an offset of 15000-10000=5000, so a
		/// following cut 20000-29999 gets a mark at 25000, which is output frame 15000. The step
		/// must come out positive, otherwise the inner loop never advances.
		/// </summary>
		public void AutoCreateChapters(int minutes)
		{
			if(Count > 0)
			{
				// Rounds to the nearest whole frame, and the first cut's frame rate is used for
				// every cut.
				int FramesPerChapter = (int)(minutes * 60 * this[0].VideoStream.FramesPerSecond + 0.5m);

				int ChapterOffset = 0;
				foreach(CutPoint cut in this)
				{
					// Existing chapters are dropped first, so repeated calls don't pile up marks.
					cut.RemoveAllChapters();
					int temp = cut.StartFrame + ChapterOffset;
					while(cut.StartFrame <= temp && temp <= cut.EndFrame)
					{
						cut.AddChapter(temp);
						ChapterOffset += FramesPerChapter;
						temp = cut.StartFrame+ChapterOffset;
					}
					// Subtracting the cut length turns the overshoot past this cut into the offset
					// into the next cut. The result stays non-negative, because the loop only ends
					// once the offset reaches past the cut's last frame.
					ChapterOffset -= cut.EndFrame - cut.StartFrame + 1;
				}
			}
		}

		/// <summary>
		/// Each cut's start time is shifted by the previous cut's end delay on the same stream
		/// index. The cuts must therefore be processed in order, and the previous cut must have an
		/// audio info for every index used here.
		/// </summary>
		public void RecalculateAudioCuts()
		{
			for(int i = 0;i < Count;i++)
			{
				CutPoint cut = this[i];

				int StreamCount = cut.AudioStreams.Count;
				// Resets the cut's audio infos to one per stream before they are filled below.
				cut.CreateAudioInfos(StreamCount);

				for(int j = 0;j < StreamCount;j++)
				{
					// When ManageLoop returns false, the method stops at once and leaves later
					// streams and cuts with their previous values.
					if(!BasicPacketStream.ManageLoop()) return;
					BasicAudioStream audioStream = (BasicAudioStream)cut.AudioStreams[j];
					decimal delay, delayCorrected;
					decimal decimalVideoStart = Zenrario.Common.Helper.FramesToDecimal(cut.StartFrame, cut.VideoStream.FramesPerSecond);
					// The residual offset left at the end of the previous cut moves this cut's
					// start by the same amount.
					if(i > 0) decimalVideoStart += ((CutPoint)this[i-1]).AudioInfo(j).EndDelay;
					int paketStart, paketStartCorrected;
					LeftAudioPaket(audioStream, decimalVideoStart, out paketStart, out paketStartCorrected, out delay, out delayCorrected);

					((CutInfo)cut.AudioInfo(j)).StartFrame = paketStart;
					// Padding is used only when the helper asked for at least one packet and the
					// stream accepts a padding packet to the left of the chosen start; otherwise
					// the raw delay is kept and no padding is recorded.
					if(paketStartCorrected > 0 && audioStream.CanWritePaddingPaket(((CutInfo)cut.AudioInfo(j)).StartFrame, BasicAudioStream.PaddingDirection.Left))
					{
						cut.AudioInfo(j).StartDelay = delayCorrected;
						cut.AudioInfo(j).LeftPaddingFrames = paketStartCorrected;
					}
					else
					{
						cut.AudioInfo(j).StartDelay = delay;
						cut.AudioInfo(j).LeftPaddingFrames = 0;
					}


					// The end time is the start of the frame after EndFrame, shifted by this
					// stream's start delay, so the audio span keeps the video's length.
					decimal decimalVideoEnd = Zenrario.Common.Helper.FramesToDecimal(cut.EndFrame + 1, cut.VideoStream.FramesPerSecond);
					decimalVideoEnd += cut.AudioInfo(j).StartDelay;

					int paketEnd, paketEndCorrected;
					RightAudioPaket(audioStream, decimalVideoEnd, out paketEnd, out paketEndCorrected, out delay, out delayCorrected);
					((CutInfo)cut.AudioInfo(j)).EndFrame = paketEnd;

					// Same rule as at the start, checked for padding to the right of the end
					// packet.
					if(paketEndCorrected > 0 && audioStream.CanWritePaddingPaket(((CutInfo)cut.AudioInfo(j)).EndFrame, BasicAudioStream.PaddingDirection.Right))
					{
						cut.AudioInfo(j).EndDelay = delayCorrected;
						cut.AudioInfo(j).RightPaddingFrames = paketEndCorrected;
					}
					else
					{
						cut.AudioInfo(j).EndDelay = delay;
						cut.AudioInfo(j).RightPaddingFrames = 0;
					}
				}
			}
		}

		/// <summary>
		/// Compares the last packet starting at or before tc (or packet 0 if none does) with the
		/// packet after it, and picks the start nearer to tc; a tie keeps the earlier one. delay is
		/// the packet start minus tc, so a positive value means the audio starts after the video.
		/// </summary>
		private void LeftAudioPaket(BasicAudioStream bas, decimal tc, out int paketNr, out int paketCountCorrected, out decimal delay, out decimal delayCorrected)
		{
			decimal delayNeu = decimal.MaxValue;

			paketNr = bas.GetLessOrSame(tc);
			if(paketNr < 0) paketNr = 0;
			delay = bas.GetSample(paketNr).absFrameTime - tc;

			if(paketNr < bas.SamplesCount-1) delayNeu = bas.GetSample(paketNr + 1).absFrameTime - tc;

			if(System.Math.Abs(delay) > System.Math.Abs(delayNeu))
			{
				paketNr = paketNr + 1;
				delay = delayNeu;
			}

			// A gap of more than half a packet is rounded to whole padding packets, and the
			// remainder goes to delayCorrected: a FrameTime of 24 and a delay of 50 give 2 packets
			// and 2 left over.
			if(delay > 0 && delay/bas.GetSample(paketNr).FrameTime > .5m)
			{
				paketCountCorrected = (int)(.5m + delay/bas.GetSample(paketNr).FrameTime);
				delayCorrected = delay - paketCountCorrected * bas.GetSample(paketNr).FrameTime;
			}
			else
			{
				paketCountCorrected = 0;
				delayCorrected = 0;
			}
		}

		/// <summary>
		/// Mirrors the left helper for the cut end. It compares the end time of the packet at or
		/// before tc with the previous packet's end and keeps the later one on a tie. A negative
		/// delay means the audio ends before the video.
		/// </summary>
		private void RightAudioPaket(BasicAudioStream bas, decimal tc, out int paketNr, out int paketCountCorrected, out decimal delay, out decimal delayCorrected)
		{
			decimal delayNeu = decimal.MaxValue;

			paketNr = bas.GetLessOrSame(tc);
			delay = bas.GetSample(paketNr).absFrameEndTime - tc;

			if(paketNr > 0) delayNeu = bas.GetSample(paketNr - 1).absFrameEndTime - tc;

			if(System.Math.Abs(delay) > System.Math.Abs(delayNeu))
			{
				paketNr = paketNr-1;
				delay = delayNeu;
			}

			// A shortfall of more than half a packet becomes padding: a FrameTime of 24 and a
			// delay of -50 give 2 packets and -2 left over.
			if(delay < 0 && -delay/bas.GetSample(paketNr).FrameTime > .5m)
			{
				paketCountCorrected = (int)(.5m - delay/bas.GetSample(paketNr).FrameTime);
				delayCorrected = delay + paketCountCorrected * bas.GetSample(paketNr).FrameTime;
			}
			else
			{
				paketCountCorrected = 0;
				delayCorrected = 0;
			}
		}
	}
}
