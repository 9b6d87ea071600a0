namespace Zenrario.AVStreams
{
	/// <summary>
	/// Picture coding type as the decoder reports it (same codes as picture_coding_type).
	/// </summary>
	public enum PictureType : byte
	{
		Intra = 1,
	}
}
