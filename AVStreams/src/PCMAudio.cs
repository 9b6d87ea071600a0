using System;
using System.IO;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Reads a canonical PCM WAVE file: the format and data chunks must lie in the first 64 KiB,
	/// and every sample is one BlockAlign-sized block.
	/// </summary>
	public class PCMAudio : BasicAudioStream
	{
		/*
		 * PCM Audio Spec:
		The canonical WAVE format starts with the RIFF header:

			0         4   ChunkID          Contains the letters "RIFF"
			4         4   ChunkSize        36 + SubChunk2Size
			8         4   Format           Contains the letters "WAVE"

			The "WAVE" format consists of two subchunks: "fmt " and "data":
			The "fmt " subchunk describes the sound data's format:

			12        4   Subchunk1ID      Contains the letters "fmt "
			16        4   Subchunk1Size    16 for PCM
			20        2   AudioFormat      PCM = 1 (i.e. Linear quantization)
			Values other than 1 indicate some
			form of compression.
			22        2   NumChannels      Mono = 1, Stereo = 2, etc.
			24        4   SampleRate       8000, 44100, etc.
			28        4   ByteRate         == SampleRate * NumChannels * BitsPerSample/8
			32        2   BlockAlign       == NumChannels * BitsPerSample/8
			The number of bytes for one sample including
			all channels. I wonder what happens when
			this number isn't an integer?
			34        2   BitsPerSample    8 bits = 8, 16 bits = 16, etc.
			2       ExtraParamSize   if PCM, then doesn't exist
			X       ExtraParams      space for extra parameters

			The "data" subchunk contains the size of the data and the actual sound:

			36        4   Subchunk2ID      Contains the letters "data"
			40        4   Subchunk2Size    == NumSamples * NumChannels * BitsPerSample/8
			This is the number of bytes in the data.
			You can also think of this as the size
			of the read of the subchunk following this
			number.
			44        *   Data             The actual sound data.
		 */

		public const uint ChunkID				= 0x46464952;
		public const uint Format				= 0x45564157;
		public const uint Subchunk1ID			= 0x20746d66;
		public const uint Subchunk1Size		= 16;
		public const ushort AudioFormat		= 1;
		public const uint Subchunk2ID			= 0x61746164;

		/// <summary>
		/// Returns the stream position just after the matching chunk ID, so the caller reads the
		/// chunk size next; returns -1 when the buffer is not RIFF/WAVE, the chunk is not found
		/// before buf_size, or reading fails.
		/// </summary>
		public static int FindChunk(uint chunkName, byte[] buffer, int buf_size)
		{
			MemoryStream ms = new MemoryStream(buffer);
			try
			{
				BinaryReader br = new BinaryReader(ms);

				if (br.ReadUInt32() != ChunkID)
				{
					return -1;
				}

				// Skips the RIFF ChunkSize, which is not needed to walk the chunks.
				br.BaseStream.Seek(4, SeekOrigin.Current);

				if (br.ReadUInt32() != Format)
				{
					return -1;
				}

				uint chunk;
				do
				{
					chunk = br.ReadUInt32();
					if (chunk != chunkName)
					{
						uint csize = br.ReadUInt32();
						// Jumps over the body of any other chunk using its declared size.
						br.BaseStream.Seek(csize, SeekOrigin.Current);
					}
				} while ((chunk != chunkName) && (br.BaseStream.Position < buf_size));

				// A match that ends at or past buf_size counts as not found, since its contents
				// were not read in full.
				if (br.BaseStream.Position >= buf_size)
				{
					return -1;
				}

				return (int)br.BaseStream.Position;
			}
			catch
			{
				return -1; //Error reading chunk. Assume default
			}
			finally
			{
				ms.Close();
			}
		}

		public ushort NumChannels;
		public uint SampleRate;
		public uint ByteRate;
		public ushort BlockAlign;
		public ushort BitsPerSample;
		public uint Subchunk2Size;
		private int dataStartPosition;

		public override void CreateIndex(String FileName)
		{
			// Indexes only once; a second call with any file name is ignored while usedFile is
			// set.
			if (usedFile != "") return;

			usedFile = FileName;
			IndexList = null;

            progress_percentage = 0;
            progress_description = StringResources.Resource.CurrentResource["~SCANNING_AUDIO"];

			byte[] fileStart = new byte[65536];
            int reed_datas = 0;
            using (FileStream fs = File.OpenRead(FileName))
            {
                reed_datas = fs.Read(fileStart, 0, fileStart.Length);
            }

            MemoryStream ms = new MemoryStream(fileStart);
			
			BinaryReader br = new BinaryReader(ms);			

			// A -1 result makes the seek below throw, so a file without a readable format chunk
			// fails here.
			int chunk = FindChunk(Subchunk1ID, fileStart, reed_datas);
			br.BaseStream.Seek(chunk, SeekOrigin.Begin);

			// The reader sits after the "fmt " ID, so the chunk size and the format tag come first
			// and are skipped.
			br.ReadUInt32(); //Skip size
			br.ReadUInt16(); //Skip Format
			NumChannels = br.ReadUInt16();
			SampleRate = br.ReadUInt32();
			ByteRate = br.ReadUInt32();
			BlockAlign = br.ReadUInt16();
			BitsPerSample = br.ReadUInt16();

			// Both values are divisors in SamplesCount and in the sample timing, so zero is
			// rejected before use.
			if (BlockAlign == 0 || SampleRate == 0)
			{
				ms.Close();
				throw new InvalidDataException("Invalid PCM format chunk in " + FileName);
			}

			chunk = FindChunk(Subchunk2ID, fileStart, reed_datas);
			br.BaseStream.Seek(chunk, SeekOrigin.Begin);
			
            Subchunk2Size = br.ReadUInt32();
            // Sample data starts right after the data chunk size field.
            dataStartPosition = (int)(br.BaseStream.Position);
            ms.Close();

            base.CreateIndex(FileName);
		}

		public override void Cut(AVStreamWriter fs, int start, int end)
		{
			pi = fs.PI;
            progress_percentage = 0;

			// An empty writer gets the header with zero sizes; PCMStreamWriter.Close patches them
			// once the data length is known.
			if (fs.Length == 0)
			{
				//Write header
				MemoryStream ms = new MemoryStream();
				BinaryWriter bw = new BinaryWriter(ms);

				bw.Write(PCMAudio.ChunkID);
				bw.Write((uint)0);
				bw.Write(PCMAudio.Format);
				bw.Write(PCMAudio.Subchunk1ID);
				bw.Write(PCMAudio.Subchunk1Size);
				bw.Write(PCMAudio.AudioFormat);
				bw.Write(NumChannels);
				bw.Write(SampleRate);
				bw.Write(ByteRate);
				bw.Write(BlockAlign);
				bw.Write(BitsPerSample);
				bw.Write(PCMAudio.Subchunk2ID);
				bw.Write((uint)0);

				ms.WriteTo(fs.BaseStream);
			}

			OpenSource(usedFile, false);
			// The end offset is inclusive, so the last sample's full block is copied.
			CopySegment(fs, (long)GetSample(start).Position, (long)GetSample(end).Position + GetSample(end).FrameLength - 1);
			CloseSource();
		}

		public override AVStreamWriter CreateWriter(string FileName)
		{
			return new PCMStreamWriter(FileName);
		}

		public override string IsCutInPoint(int pos, decimal fps)
		{
			return "";
		}

		public override string IsCutOutPoint(int pos, decimal fps)
		{
			return "";
		}

		public override String StreamExtension
		{
			get { return ".wav"; }
		}

		public override AudioType GetSample(int index)
		{
			if (index < 0) index = 0;
			// Indexes are clamped into range, so callers get the first or last sample and never an
			// exception.
			if (index >= SamplesCount) index = SamplesCount-1;

			// Each sample is one block, e.g. with BlockAlign 4 and SampleRate 44100, index 44100
			// is at dataStart + 176400 and starts 1000 ms after StartDelay.
			return new PCMAudioType(
				(long)dataStartPosition + (long)index * BlockAlign,
				BlockAlign,
				StartDelay + 1000m * index / SampleRate,
				NumChannels, ByteRate, SampleRate);
		}

		public override int GetLessOrSame(decimal Time)
		{
			// Converts milliseconds to a sample index, truncating toward zero; e.g. 500 ms at 8000
			// Hz gives sample 4000.
			int sample = (int)((Time - StartDelay) * SampleRate / 1000);

			return sample < SamplesCount ? sample : SamplesCount-1;
		}

		public override int SamplesCount
		{
            get { return (int)(Subchunk2Size / BlockAlign); }
		}

		public override long CalculateLength(int start, int end)
		{
			// Adds the 44-byte header that Cut writes.
			return base.CalculateLength (start, end) + 44;
		}

		protected override void ParseForInterestingStreamPoints()
		{
			//Nothing to parse, just exit
		}

		public override decimal Length
		{
			get { return GetSample(SamplesCount -1).absFrameEndTime - GetSample(0).absFrameTime; }
		}

		private int startDelay = 0;
		public override int StartDelay
		{
			get
			{
				return startDelay;
			}
			set
			{
				startDelay = value;
				ParseForInterestingStreamPoints();
			}
		}
	}

	public class PCMAudioType : AudioType
	{
		public short NumChannels;
		public int SampleRate, ByteRate;

		public PCMAudioType(long position, int frameLength, decimal absTime, ushort numChannels, uint byteRate, uint sampleRate)
		{
			Position = position;
			FrameLength = frameLength;
			absFrameTime = absTime;
			// One sample lasts 1000/SampleRate ms, e.g. about 0.0227 ms at 44100 Hz.
			FrameTime = 1000 / (decimal)sampleRate;
			
			NumChannels = (short)numChannels;
			ByteRate = (int)byteRate;
			SampleRate = (int)sampleRate;
		}

		public override string Description
		{
			get { return "PCM"; }
		}

		public override string Mode
		{
			get { return NumChannels + " channels"; }
		}

		public override int Bitrate
		{
			get { return ByteRate * 8; }
		}

		public override int Samplerate
		{
			get { return SampleRate; }
		}
	}
}
