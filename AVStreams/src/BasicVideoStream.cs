namespace Zenrario.AVStreams
{
	/// <summary>
	/// Base for video streams; subclasses supply picture count and access, and set fps.
	/// </summary>
	public abstract class BasicVideoStream: BasicPacketStream
	{
		protected decimal fps;
		
		public abstract int PicturesCount
		{
			get;
		}

		public decimal FramesPerSecond
		{
			get
			{
				return fps;
			}
		}

		public abstract Picture GetPicture(int index);

		/// <summary>
		/// Replaces the sequence bitrates by the ones measured from the stream.
		/// </summary>
		public abstract void RecalcBitrate();
		
		protected BasicVideoStream()
		{
		}
	}
}
