using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using AVStreams;

namespace GUI
{
	/// <summary>
	/// Stores one cutpoint - which contains the start and endpoint of a chunk that should be kept. 
	/// It also stores a bitmap of the frame such that it can be displayed in the project.
	/// The cutpoint holds the framenumbers of the start and end point of the cut.
	/// The video stream where the cut is made is saved here.
	/// The cutpoint also supports limiting operations by length - also taking the audio into account.
	/// </summary>
	public class CutPoint
	{
		private AVStreams.BasicVideoStream videoStream = null;

		private ArrayList audioStreams = null;

		public int StartFrame = -1;
		public int EndFrame = -1;
		public Bitmap CutOutFrame = null;
		public int[] StartAudioFrame = null;
		public int[] EndAudioFrame = null;
		public decimal[] AudioDelta = null;
		private string videoName = "";
		private ArrayList audioNames = new ArrayList();

		private ArrayList chapterPoints = new ArrayList();

		public CutPoint()
		{
		}

		/// <summary>
		/// Returns a copy of cp shortened to at most length seconds from its start. The end is
		/// moved back off a B-frame, and each audio end is set to the sample at or before the
		/// matching time.
		/// </summary>
		public static CutPoint LimitRight(CutPoint cp, decimal length)
		{
			CutPoint result = new CutPoint();
			result.VideoStream = cp.VideoStream;
			result.AudioStreams = cp.AudioStreams;
			result.StartFrame = cp.StartFrame;
			result.StartAudioFrame = cp.StartAudioFrame;
			result.EndAudioFrame = new int[cp.AudioStreams.Count];
			result.CutOutFrame = null;

			// Example: length 2 at 25 fps gives StartFrame+50, capped at EndFrame.
			int lastFrame = Math.Min(cp.StartFrame+(int)(length*cp.VideoStream.FramesPerSecond), cp.EndFrame);

			if (cp.VideoStream.GetPicture(lastFrame).picture_coding_type==(int)AVStreams.PictureType.B_FRAME)
				result.EndFrame = ((AVStreams.Mpeg2Video)cp.VideoStream).CalculatePrevFramePos(lastFrame, AVStreams.FrameType.P_FRAME);
			else
				result.EndFrame = lastFrame;
			
			// now if we have audio streams too, try to get them to stop at approximatly the corresponding point.
			length = (decimal)(1+result.EndFrame-result.StartFrame)/result.VideoStream.FramesPerSecond;

			for (int af=0; af<cp.AudioStreams.Count; af++)
			{
				AVStreams.BasicAudioStream currAudioStream = ((AVStreams.BasicAudioStream)cp.AudioStreams[af]);
				
				// Sample times are in milliseconds, hence length*1000.
				decimal etime = currAudioStream.GetSample(cp.StartAudioFrame[af]).absFrameTime+length*1000;

				result.EndAudioFrame[af] = currAudioStream.GetLessOrSame(etime);
			}
			return result;
		}

		/// <summary>
		/// Returns a copy of cp shortened to at most length seconds before its end. The start is
		/// moved forward to an I-frame so the kept part begins decodable, and each audio start is
		/// moved back by the same span.
		/// </summary>
		public static CutPoint LimitLeft(CutPoint cp, decimal length)
		{
			CutPoint result = new CutPoint();
			result.VideoStream = cp.VideoStream;
			result.AudioStreams = cp.AudioStreams;
			result.EndFrame = cp.EndFrame;
			result.StartAudioFrame = new int[cp.AudioStreams.Count];
			result.EndAudioFrame = cp.EndAudioFrame;
			result.CutOutFrame = null;

			int firstFrame = Math.Max(cp.EndFrame-(int)(length*cp.VideoStream.FramesPerSecond), cp.StartFrame);

			if (cp.VideoStream.GetPicture(firstFrame).picture_coding_type==(int)AVStreams.PictureType.I_FRAME)
				result.StartFrame = firstFrame;
			else
				result.StartFrame = ((AVStreams.Mpeg2Video)cp.VideoStream).CalculateNextFramePos(firstFrame, AVStreams.FrameType.I_FRAME);
												                            
			// now if we have audio streams too, try to get them to stop at approximatly the corresponding point.
			length = (decimal)(1+result.EndFrame-result.StartFrame)/result.VideoStream.FramesPerSecond;

			for (int af=0; af<cp.AudioStreams.Count; af++)
			{
				AVStreams.BasicAudioStream currAudioStream = ((AVStreams.BasicAudioStream)cp.AudioStreams[af]);
				
				// The start time is clamped to the first sample so a long span cannot reach before
				// the stream start.
				decimal stime = Math.Max(currAudioStream.GetSample(0).absFrameTime, 
					currAudioStream.GetSample(cp.EndAudioFrame[af]).absFrameTime-length*1000);

				result.StartAudioFrame[af] = currAudioStream.GetLessOrSame(stime);
			}
			return result;
		}

		public string VideoName
		{
			get
			{
				return videoName;
			}
		}

		public ArrayList AudioNames 
		{
			get
			{
				return audioNames;
			}
		}

		public AVStreams.BasicVideoStream VideoStream 
		{
			get
			{		
				return videoStream;
			}
			set
			{
				videoStream = value;
				if (videoStream!=null)
					videoName = videoStream.StreamName;
				else
					videoName = "";
			}
		}

		public ArrayList AudioStreams 
		{
			get
			{
				return audioStreams;
			}
			set
			{
				audioStreams = value;
				audioNames.Clear();

				// Setting null throws here, because the loop runs over the new value.
				foreach(AVStreams.BasicAudioStream bas in audioStreams)
				{
					audioNames.Add(bas.StreamName);
				}
			}
		}

		// chapter links

		/// <summary>
		/// adds a chapter point to the cutpoint
		/// </summary>
		/// <param name="chapterFrame">The chapter frame to add. If the frame is no I-Frame it will be corrected to the nearest I-Frame</param>
		public void AddChapter(int chapterFrame)
		{
			int newFrame = chapterFrame;

			Mpeg2Video v = (Mpeg2Video)VideoStream;

			Picture p = v.GetPicture(newFrame);

			if (p.picture_coding_type!=(int)FrameType.I_FRAME)
			{
				Picture prev = (Picture)v.GetPrevMpeg2Object(typeof(Picture), p);
                              
				while (prev!=null && prev.picture_coding_type!=(int)FrameType.I_FRAME)
					prev = (Picture)v.GetPrevMpeg2Object(typeof(Picture), prev);

				int prevFrame;
				if (prev==null || prev.abs_picture_number<StartFrame)
					prevFrame = StartFrame;
				else
					prevFrame = prev.abs_picture_number;

				Picture next = (Picture)v.GetNextMpeg2Object(typeof(Picture), p);
                              
				while (next!=null && next.picture_coding_type!=(int)FrameType.I_FRAME)
					next = (Picture)v.GetNextMpeg2Object(typeof(Picture), next);

				int nextFrame;
				if (next==null || next.abs_picture_number>EndFrame)
					nextFrame = prevFrame;
				else
					nextFrame = next.abs_picture_number;

				// calc distance
				if (Math.Abs(prevFrame-newFrame)<Math.Abs(nextFrame-newFrame))
					newFrame = prevFrame;
				else
					newFrame = nextFrame;
			}

			// Keeps chapterPoints sorted and free of duplicates, which WriteContent relies on for
			// ordered output.
			if (!chapterPoints.Contains(newFrame))
			{
				int i;
				for (i=0; i<chapterPoints.Count && (int)chapterPoints[i]<newFrame; i++);
				
				chapterPoints.Insert(i, newFrame);
			}
		}

		public void RemoveChapter(int chapterFrame)
		{
			chapterPoints.Remove(chapterFrame);
		}

		public void RemoveAllChapters()
		{
			chapterPoints.Clear();
		}

		public int[] ChapterItems
		{
			get
			{
				int[] result = new int[chapterPoints.Count];
				chapterPoints.CopyTo(result);
				return result;
			}
		}
	}
}
