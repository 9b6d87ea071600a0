/*
 * Groups the options and running counters passed through a cut into one object that can be copied
 * with Clone.
 */
using System;
using Zenrario.Common;

namespace Zenrario.AVStreams
{
	public class CutParameter: ICloneable
	{
		public SequenceEndAction sequenceEndCode;
		public FirstSequenceAction firstSequence;
		public int max_bitrate = 0;
		public decimal avg_bitrate = 0;
		public int sequenceCount = 0;
		public int pictures_written = 0;
		public Mpeg12Video.EncodePartDelegate partEncoder = null;
		public IVideoEncoder videoEncoder = null;
		public short newAspectRatio = 0;
		public bool first_call = false;
		public bool last_call = false;

		public bool createDVDCompilantStream;
		public decimal complianceMaxBitrate;
		public int complianceMaxFrames;

		public IndexContainer resultIndex = null;

		public bool recalcBitrate;

		public bool modifySDE;
		public byte[] sde;

		/// <summary>
		/// MemberwiseClone copies each field shallowly, so a clone shares the sde array, both
		/// encoders and resultIndex with the original.
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}
	}
}
