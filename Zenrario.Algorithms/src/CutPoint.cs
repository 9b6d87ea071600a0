/*
 * Represents one cut segment over a video stream and a list of audio streams. The video start and
 * end frames are held in a VideoCutInfo, and each audio stream's bounds and padding are held in an
 * AudioCutInfo array indexed like AudioStreams. An ascending list of chapter frame positions is
 * kept alongside. CreateAudioInfos must run before Clone or the audio limits are used. LimitLeft
 * and LimitRight return a shortened clone that keeps one end and snaps the other to a suitable
 * picture type, then realign every audio bound to it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using Zenrario.AVStreams; 
using Zenrario.Common; 

namespace Zenrario.Algorithms
{
	public sealed class CutPoint : ICloneable
	{
		/// <summary>
		/// One entry per audio stream, in AudioStreams order; null until CreateAudioInfos runs or
		/// AudioInfos is set.
		/// </summary>
		private AudioCutInfo[] aci;
		private VideoCutInfo vci = new VideoCutInfo();
		private BasicVideoStream		videoStream;
		private ArrayList				audioStreams;
		private ArrayList				chapterPoints = new ArrayList();
		private int						lastCutListPosition = -1; // used to automate redo

		public CutPoint()
		{ }

		AudioCutInfo[] AudioInfos
		{
			get { return aci; }
			set { aci = value; }
		}

		public void CreateAudioInfos(int count)
		{
			aci = new AudioCutInfo[count];
			for (int loop=0; loop < count; loop++)
				aci[loop] = new AudioCutInfo();
		}

		/// <summary>
		/// Keeps the start and moves the end to at most length seconds after it, e.g. start 100, 25
		/// fps, length 2 gives 100 + 50 = 150, capped by EndFrame; the cast drops fractional
		/// frames.
		/// </summary>
		public static CutPoint LimitRight(CutPoint cp, decimal length) 
		{
			CutPoint point = (CutPoint) cp.Clone();
			int time = System.Math.Min(cp.vci.StartFrame + (int) (length * cp.VideoStream.FramesPerSecond), cp.vci.EndFrame);
			// take care, that last video frame is an I or P (very hard work on last frames)
			Picture tpicture = cp.VideoStream.GetPicture(time);
			// A B picture at the new end is replaced by the previous P picture position, which
			// requires the stream to be an Mpeg12Video.
			if (tpicture.picture_coding_type == (int) FrameType.B)
				point.vci.EndFrame = ((Mpeg12Video) cp.VideoStream).CalculatePrevFramePos(time, FrameType.P);
			else
				point.vci.EndFrame = time;
			// calculate end frames for audios
			for (int loop = 0; loop < cp.AudioStreams.Count; loop++)
			{
				BasicAudioStream audio = (BasicAudioStream) cp.AudioStreams[loop];
				// Each audio end is the audio position at or before the new video end converted by
				// Helper.FramesToLong; aci must have an entry for every audio stream.
				point.aci[loop].EndFrame = 
					audio.GetLessOrSame(Helper.FramesToLong(point.vci.EndFrame, 
															cp.VideoStream.FramesPerSecond));
				if (point.aci[loop].RightPaddingFrames > 0) // recalculate, because padding mustn't appear
				{
					// The recalculation runs on a clone in a one-item throwaway BaseCutList, so
					// only the recomputed padding is copied back into point.
					CutPoint tmp = (CutPoint) point.Clone();
					BaseCutList tmplist = new BaseCutList();
					tmplist.Add(tmp);
					tmplist.RecalculateAudioCuts();
					point.aci[loop].RightPaddingFrames = tmp.AudioInfo(loop).RightPaddingFrames;
				}
			}
			return point;
		}

		public static CutPoint LimitLeft(CutPoint cp, decimal length) 
		{
			CutPoint point = (CutPoint) cp.Clone();
			// Mirror of LimitRight: keeps the end and moves the start to at most length seconds
			// before it, e.g. end 500, 25 fps, length 4 gives 400, never below StartFrame.
			int time = System.Math.Max(cp.vci.EndFrame - 
				(int) (length * cp.VideoStream.FramesPerSecond), cp.vci.StartFrame);
			// take care, that first video frame is an I
			Picture tpicture = cp.VideoStream.GetPicture(time);
			if (tpicture.picture_coding_type == (int) FrameType.I)
				point.vci.StartFrame = time;
			else
				point.vci.StartFrame = ((Mpeg12Video) cp.VideoStream).CalculateNextFramePos(time, FrameType.I);

			// calculate start frames for audios
			for (int loop = 0; loop < cp.AudioStreams.Count; loop++)
			{
				BasicAudioStream audio = (BasicAudioStream) cp.AudioStreams[loop];
				point.aci[loop].StartFrame = 
					audio.GetLessOrSame(Helper.FramesToLong(point.vci.StartFrame, 
															cp.VideoStream.FramesPerSecond));
				if (point.aci[loop].LeftPaddingFrames > 0) // recalculate, because padding mustn't appear
				{
					CutPoint tmp = (CutPoint) point.Clone();
					BaseCutList tmplist = new BaseCutList();
					tmplist.Add(tmp);
					tmplist.RecalculateAudioCuts();
					point.aci[loop].LeftPaddingFrames = tmp.AudioInfo(loop).LeftPaddingFrames;
				}
			}
			return point;
		}
        
		public string VideoName
		{
			get 
			{
				if (videoStream == null)
					return string.Empty;
				else 
					return videoStream.StreamName;
			}
		}

		public System.Collections.Specialized.StringCollection AudioNames
		{
			get 
			{
				StringCollection answer = new StringCollection();
				// Names come out in AudioStreams order, which therefore must be set.
				foreach (BasicAudioStream audiostream in audioStreams)
					answer.Add(audiostream.StreamName);
				return answer;
			}
		}

		public BasicVideoStream VideoStream
		{
			get { return videoStream; }
			set { videoStream = value; }
		}

		public ArrayList AudioStreams
		{
			get { return audioStreams; }
			set { audioStreams = value; }
		}

		public void AddChapter(int chapterFrame)
		{
			int framePos = chapterFrame;
			Mpeg12Video video = (Mpeg12Video) this.VideoStream;
			Picture pic = video.GetPicture(framePos);
			if (chapterFrame != vci.StartFrame && pic.picture_coding_type != (int) FrameType.I)
			{
				Picture iframe = (Picture) video.GetNextMpeg12Object(typeof(Picture), pic);
				while (iframe != null && iframe.picture_coding_type != (int) FrameType.I)
					iframe = (Picture) video.GetNextMpeg12Object(typeof(Picture), iframe);

				framePos = (iframe != null && iframe.abs_picture_number <= vci.EndFrame ?
					iframe.abs_picture_number : framePos);
			}
			// Duplicates are ignored, and the linear scan inserts before the first larger value so
			// the list stays ascending.
			if (!chapterPoints.Contains(framePos))
			{
				int pos = 0; // otherwise ordering problems
				while (pos < chapterPoints.Count && ((int) chapterPoints[pos]) < framePos)
					pos++;
				chapterPoints.Insert(pos, framePos);
			}
		}

		public void RemoveChapter(int chapterFrame)
		{
			// Matches the stored value exactly, so a snapped chapter must be removed by its
			// snapped position; an absent value is ignored.
			chapterPoints.Remove(chapterFrame);
		}

		public void RemoveAllChapters()
		{
			chapterPoints.Clear();
		}

		public int[] ChapterItems
		{
			// Returns a new ascending array on each call.
			get  { return (int[]) chapterPoints.ToArray(typeof (int)); }
		}

		public int LastCutListPosition
		{
			get { return lastCutListPosition;  }
			set { lastCutListPosition = value; }
		}

		public VideoCutInfo VideoInfo 
		{
			get { return vci; }
		}

		public AudioCutInfo AudioInfo(int index) 
		{
			return aci[index];
		}

		public int StartFrame
		{
			get { return vci.StartFrame; }
			set	{ vci.StartFrame = value; }
		}
		
		public int EndFrame
		{
			get { return vci.EndFrame; }
			set	{ vci.EndFrame = value; }
		}

		public Bitmap CutOutFrame
		{
			get { return vci.CutOutFrame; }
			set { vci.CutOutFrame = value; }
		}

		/// <summary>
		/// The stream objects and the AudioStreams list are shared with the original, while cut
		/// bounds go into fresh info objects; chapters and LastCutListPosition are not copied, so
		/// the clone starts with none and -1.
		/// </summary>
		public Object Clone ()
		{
			CutPoint cut = new CutPoint();
			cut.VideoStream = this.VideoStream;
			cut.AudioStreams = this.AudioStreams;
			cut.VideoInfo.StartFrame  = this.VideoInfo.StartFrame;
			cut.VideoInfo.EndFrame = this.VideoInfo.EndFrame;
			cut.VideoInfo.CutOutFrame = null; // don't clone directly, it will not be saved
			cut.CreateAudioInfos(this.AudioInfos.Length);
			for (int loop = 0; loop < this.AudioInfos.Length; loop++)
			{
				cut.AudioInfo(loop).StartFrame = this.AudioInfo(loop).StartFrame;
				cut.AudioInfo(loop).EndFrame = this.AudioInfo(loop).EndFrame;
				cut.AudioInfo(loop).LeftPaddingFrames = this.AudioInfo(loop).LeftPaddingFrames;
				cut.AudioInfo(loop).RightPaddingFrames = this.AudioInfo(loop).RightPaddingFrames;
				cut.AudioInfo(loop).StartDelay = this.AudioInfo(loop).StartDelay;
				cut.AudioInfo(loop).EndDelay = this.AudioInfo(loop).EndDelay;
			}
			return cut;
		}
	}
}
