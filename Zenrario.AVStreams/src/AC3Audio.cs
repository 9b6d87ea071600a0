using System;
using System.IO;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Reader for AC-3 elementary streams: indexes the syncframes (0x0B77) and their headers.
	/// </summary>
	public class AC3Audio : BasicAudioStream
	{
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
			byte[] header = new byte[8];
			decimal time = 0;

			try
			{
				while (!BufferStream.IsEOF && ManageLoop())
				{
					progress_percentage = BufferStream.Position * 100m / BufferStream.Length;
					if (BufferStream.Peek(0) != 0x0B || BufferStream.Peek(1) != 0x77)
					{
						BufferStream.SeekRelative(1);
						continue;
					}
					AC3AudioType frame = new AC3AudioType();
					frame.Position = BufferStream.Position;
					BufferStream.Read(header, 8);
					ParseHeader(header, frame);
					if (frame.FrameLength == 0)
					{
						// no valid header: search on after this sync word
						BufferStream.SeekAbsolute(frame.Position + 1);
						continue;
					}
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

		/// <summary>
		/// Reads the syncinfo and the start of the bsi (A/52 5.3.1, 5.3.2) of the 8 bytes at data[0].
		/// FrameLength stays 0 for a reserved sample rate or frame size code.
		/// </summary>
		public static void ParseHeader(byte[] data, AC3AudioType frame)
		{
			frame.crc1 = (data[2] << 8) | data[3];
			frame.fscod = (byte)(data[4] >> 6);
			frame.frmsizecod = (byte)(data[4] & 0x3F);
			frame.bsid = (byte)(data[5] >> 3);
			frame.bsmod = (byte)(data[5] & 7);
			frame.acmod = (byte)(data[6] >> 5);
			// cmixlev, surmixlev and dsurmod (2 bits each) are present for some modes only
			int bit = 3;
			if ((frame.acmod & 1) != 0 && frame.acmod != 1) bit += 2;
			if ((frame.acmod & 4) != 0) bit += 2;
			if (frame.acmod == 2) bit += 2;
			frame.lfeon = (((data[6] << 8) | data[7]) & (0x8000 >> bit)) != 0;
			if (frame.fscod == 3 || frame.frmsizecod >= AC3AudioType.AC3FrameSize.Length)
				return;
			frame.syncframe_words = AC3AudioType.AC3FrameSize[frame.frmsizecod][frame.fscod];
			frame.FrameLength = 2 * frame.syncframe_words;
			// 6 blocks of 256 samples
			frame.FrameTime = 1536000m / frame.Samplerate;
		}

		public override string StreamExtension
		{
			get { return ".ac3"; }
		}
	}
}
