/*
 * Declares enumerations for media kinds, frame types and the actions chosen at sequence ends and
 * for first sequences.
 */
namespace Zenrario.Common
{
	#region Enums
	public enum MediaType
	{
		Video,
		Audio,
		Project,
		LanguageFile,
		Unknown,
	}

	public enum FrameType
	{
		/// <summary>
		/// Being zero, unknown is the value of any default-initialized FrameType.
		/// </summary>
		unknown = 0,
		I,
		P,
		B,
	}

    public enum SequenceEndAction
    {
        none,
        EOF, // end of file
        EOC, // end of chain
    }

    public enum FirstSequenceAction
    {
        leave,
        maxBitrate,
        avgBitrate,
    }

	#endregion
}
