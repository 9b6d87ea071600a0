namespace Zenrario.AVStreams
{
	/// <summary>
	/// MPEG-1/2 picture_coding_type values.
	/// </summary>
	public class MpegFrameTypes
	{
		public const short I_Frame = 1;
		public const short P_Frame = 2;
		public const short B_Frame = 3;
	}
}
