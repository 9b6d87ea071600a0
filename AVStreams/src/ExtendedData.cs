/*
 * Defines int-backed enums for frame kinds, sequence-end actions, first-sequence actions and media
 * kinds.
 */
using System.Xml.Serialization;

namespace AVStreams
{
	public enum FrameType:int
	{
		/// <summary>
		/// Zero, so a default-initialized FrameType reads as unknown.
		/// </summary>
		unknown = 0,
		IFrame = 1,
		PFrame = 2,
		BFrame = 3,
	}

	public enum SequenceEndAction:int
	{
		none = 0,
		EOF = 1,
		EOC = 2,
	}

	public enum FirstSequenceAction:int
	{
		leave = 0,
		maxBitrate = 1,
		avgBitrate = 2,
	}

	public enum MediaType:int
	{
		Video = 0,
		Audio = 1,
		Project = 2,
		Unknown = 3,
	}
}
