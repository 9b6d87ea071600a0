/*
 * Declares an internal three-valued store result enum and a public audio mode enum.
 */
namespace Zenrario.AVStreams
{
	internal enum CachedStoreResult
	{
		none,
		info,
		idd
	}

	public enum AudioMode
	{
		Mpeg,
		AC3,
		PCM,
		DTS16,
		DTS14,
		Unkown,
	}
}
