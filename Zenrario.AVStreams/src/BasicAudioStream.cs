using System;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Base of the audio readers: CreateIndex of a subclass fills IndexList with the frames in file
	/// order; lookup by time, padding with stored silence frames and cutting work on that list.
	/// </summary>
	public abstract class BasicAudioStream : BasicPacketStream
	{
		/// <summary>
		/// Side of a cut that padding frames fill: before its first frame or after its last.
		/// </summary>
		public enum PaddingDirection
		{
			Left,
			Right,
			PreBeginning = Left,
			PostEnd = Right,
		}

		protected AudioList IndexList;
		private int startDelay = 0;

		/// <summary>
		/// Called by the subclasses once IndexList is filled.
		/// </summary>
		public override void CreateIndex(string FileName)
		{
			ParseForInterestingStreamPoints();
		}

		/// <summary>
		/// Marks the frames where the channel mode changes (e.g. 2/0 to 3/2 around a commercial).
		/// </summary>
		protected virtual void ParseForInterestingStreamPoints()
		{
			interestingStreamPoints.Clear();
			for (int i = 1; i < SamplesCount; i++)
			{
				string prev = GetSample(i - 1).Mode, mode = GetSample(i).Mode;
				if (prev != mode)
					AddInterestingPoint(GetSample(i).absFrameTime, String.Format("Audio mode: {0} -> {1}", prev, mode));
			}
		}

		public void AddInterestingPoint(decimal timems, string text)
		{
			interestingStreamPoints[new DateTime().AddMilliseconds((double)timems)] = text;
		}

		public override AVStreamWriter CreateWriter(string FileName)
		{
			return new AudioStreamWriter(FileName);
		}

		/// <summary>
		/// Copies the frames start to end (inclusive) to the writer.
		/// </summary>
		public override void Cut(AVStreamWriter fs, int start, int end)
		{
			pi = fs.PI;
			progress_percentage = 0;
			OpenSource(usedFile, false);
			CopySegment(fs, GetSample(start).Position, GetSample(end).Position + GetSample(end).FrameLength - 1);
			CloseSource();
		}

		public override long CalculateLength(int start, int end)
		{
			return GetSample(end).Position + GetSample(end).FrameLength - GetSample(start).Position;
		}

		public override string IsCutInPoint(int pos, decimal fps)
		{
			return String.Empty;
		}

		public override string IsCutOutPoint(int pos, decimal fps)
		{
			return String.Empty;
		}

		/// <summary>
		/// The frame with the given number; numbers out of range give the first or the last frame.
		/// </summary>
		public virtual AudioType GetSample(int index)
		{
			return IndexList[Math.Max(0, Math.Min(index, SamplesCount - 1))];
		}

		/// <summary>
		/// Number of the last frame that starts at or before Time (ms), -1 if the first starts later.
		/// </summary>
		public virtual int GetLessOrSame(decimal Time)
		{
			int lower = -1, upper = SamplesCount - 1;
			while (lower < upper)
			{
				int middle = (lower + upper + 1) / 2;
				if (IndexList[middle].absFrameTime <= Time)
					lower = middle;
				else
					upper = middle - 1;
			}
			return lower;
		}

		public virtual int SamplesCount
		{
			get { return IndexList.Count; }
		}

		/// <summary>
		/// Playing time in ms from the start of the first frame to the end of the last.
		/// </summary>
		public virtual decimal Length
		{
			get { return GetSample(SamplesCount - 1).absFrameEndTime - GetSample(0).absFrameTime; }
		}

		/// <summary>
		/// Delay of the first frame in ms; setting it moves every frame by the difference.
		/// </summary>
		public virtual int StartDelay
		{
			get { return startDelay; }
			set
			{
				for (int i = 0; i < SamplesCount; i++)
					IndexList[i].absFrameTime += value - startDelay;
				startDelay = value;
				ParseForInterestingStreamPoints();
			}
		}

		public bool CanWritePaddingPaket(int frame, PaddingDirection direction)
		{
			string mode;
			AudioType sample = GetSample(frame);
			string type = SilenceType(sample, out mode);
			return type != null && SilenceHandler.Current.HasSample(type, sample.Bitrate, sample.Samplerate, mode);
		}

		/// <summary>
		/// Writes count silence frames in the format of the given frame; check CanWritePaddingPaket first.
		/// </summary>
		public void WritePaddingPakets(AudioStreamWriter fs, int frame, int count, PaddingDirection direction)
		{
			string mode;
			AudioType sample = GetSample(frame);
			string type = SilenceType(sample, out mode);
			SilenceHandler.Current.WriteSample(fs, type, sample.Bitrate, sample.Samplerate, mode, count);
		}

		/// <summary>
		/// Type and mode under which SilenceData keeps silence frames of the sample's format: MPEG audio
		/// by its header's mode field (0 stereo, 1 joint stereo, 2 dual channel, 3 mono), AC-3 by its
		/// Mode text; null for the other formats.
		/// </summary>
		private static string SilenceType(AudioType sample, out string mode)
		{
			MpegAudioType mpeg = sample as MpegAudioType;
			if (mpeg != null)
			{
				mode = mpeg.mode.ToString();
				return mpeg.Layer == 2 ? SilenceHandler.Type.MP2 : mpeg.Layer == 1 ? SilenceHandler.Type.MP3 : null;
			}
			mode = sample.Mode;
			return sample is AC3AudioType ? SilenceHandler.Type.AC3 : null;
		}
	}
}
