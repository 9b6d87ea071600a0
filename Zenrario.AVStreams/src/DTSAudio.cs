using System;
using System.IO;
using Zenrario.Common;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Reader for DTS core streams, in 16-bit words (sync 7FFE8001) or, with AudioMode.DTS14, in 14 bits
	/// packed into little-endian 16-bit words (sync FF1F00E8).
	/// </summary>
	public class DTSAudio : BasicAudioStream
	{
		private bool fourteenBit;

		public DTSAudio(AudioMode mode)
		{
			fourteenBit = mode == AudioMode.DTS14;
		}

		public override void CreateIndex(string FileName)
		{
			// Each instance indexes only one file.
			if (usedFile != "")
				return;
			usedFile = FileName;
			IndexList = new AudioList();
			progress_percentage = 0;
			progress_description = StringResources.Resource.CurrentResource["~SCANNING_AUDIO"];
			int start;
			AudioType.GetAudioType(FileName, out start);
			OpenSource(FileName, true);
			BufferStream.SeekAbsolute(start);
			byte[] header = new byte[16];
			int[] sync = fourteenBit ? new int[] { 0xFF, 0x1F, 0x00, 0xE8 } : new int[] { 0x7F, 0xFE, 0x80, 0x01 };
			decimal time = 0;

			try
			{
				while (!BufferStream.IsEOF && ManageLoop())
				{
					progress_percentage = BufferStream.Position * 100m / BufferStream.Length;
					if (BufferStream.Peek(0) != sync[0] || BufferStream.Peek(1) != sync[1] || BufferStream.Peek(2) != sync[2] || BufferStream.Peek(3) != sync[3])
					{
						BufferStream.SeekRelative(1);
						continue;
					}
					DTSAudioType frame = new DTSAudioType();
					frame.Position = BufferStream.Position;
					BufferStream.Read(header, fourteenBit ? 16 : 12);
					DTSAudioType.ParseHeader(fourteenBit ? Helper.FourteenToSixteen(header, 0, 8) : header, frame);
					if (frame.Samplerate == 0)
					{
						BufferStream.SeekAbsolute(frame.Position + 1);
						continue;
					}
					// 14-bit words carry 14 of the 16 bits that FSIZE counts
					if (fourteenBit)
						frame.FrameLength = frame.FrameLength * 8 / 14 * 2;
					frame.absFrameTime = time;
					time += frame.FrameTime;
					IndexList.Add(frame);
					BufferStream.SeekAbsolute(frame.Position + frame.FrameLength);
				}
			}
			catch (EndOfStreamException)
			{
			}
			CloseSource();
			base.CreateIndex(FileName);
		}

		public override string StreamExtension
		{
			get { return ".dts"; }
		}
	}

	/// <summary>
	/// DTS stream in 14-bit words.
	/// </summary>
	public class DTSAudio14 : DTSAudio
	{
		public DTSAudio14(AudioMode mode) : base(mode)
		{
		}
	}

	/// <summary>
	/// Header fields of a DTS core frame.
	/// </summary>
	public class DTSAudioType : AudioType
	{
		public int nblks, fsize, amode, sfreq, rate, lff;

		public static readonly int[] SampleRates = { 0, 8000, 16000, 32000, 0, 0, 11025, 22050, 44100, 0, 0, 12000, 24000, 48000, 0, 0 };
		/// <summary>
		/// Bit rates in bit/s; the last three codes (open, variable, lossless) give 0.
		/// </summary>
		public static readonly int[] BitRates = { 32000, 56000, 64000, 96000, 112000, 128000, 192000, 224000, 256000, 320000, 384000,
			448000, 512000, 576000, 640000, 768000, 960000, 1024000, 1152000, 1280000, 1344000, 1408000, 1411200, 1472000, 1536000,
			1920000, 2048000, 3072000, 3840000, 0, 0, 0 };
		public static readonly string[] Modes = { "1/0", "1+1", "2/0", "2/0", "2/0", "3/0", "2/1", "3/1", "2/2", "3/2" };
		public static readonly int[] Channels = { 1, 2, 2, 2, 2, 3, 3, 4, 4, 5 };

		/// <summary>
		/// Reads the frame header from data[0] in 16-bit form: after the sync word follow FTYPE(1), SHORT(5),
		/// CPF(1), NBLKS(7), FSIZE(14), AMODE(6), SFREQ(4), RATE(5), 10 bits of flags and LFF(2).
		/// </summary>
		public static void ParseHeader(byte[] data, DTSAudioType frame)
		{
			ulong bits = 0;
			for (int i = 4; i < 12; i++)
				bits = (bits << 8) | data[i];
			frame.nblks = (int)(bits >> 50) & 0x7F;
			frame.fsize = (int)(bits >> 36) & 0x3FFF;
			frame.amode = (int)(bits >> 30) & 0x3F;
			frame.sfreq = (int)(bits >> 26) & 0xF;
			frame.rate = (int)(bits >> 21) & 0x1F;
			frame.lff = (int)(bits >> 9) & 3;
			frame.FrameLength = frame.fsize + 1;
			if (frame.Samplerate > 0)
				frame.FrameTime = (frame.nblks + 1) * 32000m / frame.Samplerate;
		}

		public override string Description
		{
			get { return "DTS"; }
		}

		public override string Mode
		{
			get
			{
				if (amode >= Modes.Length)
					return amode.ToString();
				return Modes[amode] + String.Format(" ({0}.{1})", Channels[amode], lff != 0 ? 1 : 0);
			}
		}

		public override int Bitrate
		{
			get { return BitRates[rate]; }
		}

		public override int Samplerate
		{
			get { return SampleRates[sfreq]; }
		}
	}
}
