namespace AVStreams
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
		
		protected BasicVideoStream()
		{
		}
	}
}
