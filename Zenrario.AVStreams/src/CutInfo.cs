using System.Drawing;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Frame (picture or audio packet) range of one stream in one cut, both ends inclusive; -1
	/// while an end is not set.
	/// </summary>
	public class CutInfo
	{
		private int startFrame = -1;
		private int endFrame = -1;

		public int StartFrame
		{
			get { return startFrame; }
			set { startFrame = value; }
		}

		public int EndFrame
		{
			get { return endFrame; }
			set { endFrame = value; }
		}
	}

	/// <summary>
	/// Picture range of a cut plus the picture shown for it.
	/// </summary>
	public class VideoCutInfo : CutInfo
	{
		private Bitmap cutOutFrame;

		public Bitmap CutOutFrame
		{
			get { return cutOutFrame; }
			set { cutOutFrame = value; }
		}
	}

	/// <summary>
	/// Audio packet range of a cut, the silent packets padded before and after it, and the
	/// offsets (ms) between the audio and the video cut points.
	/// </summary>
	public class AudioCutInfo : CutInfo
	{
		private int leftPaddingFrames;
		private int rightPaddingFrames;
		private decimal startDelay;
		private decimal endDelay;

		public int LeftPaddingFrames
		{
			get { return leftPaddingFrames; }
			set { leftPaddingFrames = value; }
		}

		public int RightPaddingFrames
		{
			get { return rightPaddingFrames; }
			set { rightPaddingFrames = value; }
		}

		public decimal StartDelay
		{
			get { return startDelay; }
			set { startDelay = value; }
		}

		public decimal EndDelay
		{
			get { return endDelay; }
			set { endDelay = value; }
		}
	}
}
