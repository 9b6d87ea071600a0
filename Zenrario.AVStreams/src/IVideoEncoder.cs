namespace Zenrario.AVStreams
{
	/// <summary>
	/// Re-encodes picture ranges that cannot be copied (cut-in on a non-I picture, trailing B
	/// pictures, DVD compliance breaks).
	/// </summary>
	public interface IVideoEncoder
	{
		/// <summary>
		/// true when a range starting at startFrame can join the frames already added.
		/// </summary>
		bool CanAddFrame(BasicVideoStream videoStream, int startFrame);

		void AddFrames(BasicVideoStream videoStream, int startFrame, int endFrame, IProcessInformation pi);

		bool HasFrames
		{
			get;
		}

		/// <summary>
		/// Encodes the added frames and returns the elementary stream file, or "" without frames.
		/// </summary>
		string Encode();
	}
}
