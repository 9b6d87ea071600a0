using System;
using System.IO;
using Zenrario.Common;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Base for a single audio frame: position, length and timing; sorts by absolute frame time.
	/// </summary>
	public class AudioType : IComparable
	{
		/// <summary>
		/// The absolute position where the frame begins
		/// </summary>
		public long Position = 0;
		/// <summary>
		/// The presentation time of this frame
		/// </summary>
		public decimal FrameTime = 0;
		/// <summary>
		/// The absolute presentation time of the framestart
		/// </summary>
		public decimal absFrameTime = 0;//in 90kHz
		/// <summary>
		/// The absolute presentation time of the end of the frame (the time when the next frame starts)
		/// </summary>
		public virtual decimal absFrameEndTime
		{
			get
			{
				return absFrameTime + FrameTime;
			}
		}
		/// <summary>
		/// The length of the frame in bytes
		/// </summary>
		public int FrameLength = 0;
		/// <summary>
		/// A short description for the audio type
		/// </summary>
		public virtual string Description
		{
			get { return "";}
		}
		/// <summary>
		/// A short description for the audio mode (like channel configuration and such)
		/// </summary>
		public virtual string Mode
		{
			get { return "";}
		}
		/// <summary>
		/// The bit rate in bits per second
		/// </summary>
		public virtual int Bitrate
		{
			get { return 0; }
		}
		/// <summary>
		/// The samples per second
		/// </summary>
		public virtual int Samplerate
		{
			get { return 0; }
		}

		#region IComparable Members
		/// <summary>
		/// Compares to instance to another instance by absoluter frame time
		/// </summary>
		/// <param name="obj">The object to compare</param>
		/// <returns><c>1</c> if the actual instance has a higher absframe time, <c>0</c> if it is equal and <c>-1</c> if it is lower</returns>
		public int CompareTo(object obj)
		{
			// Throws if obj is not an AudioType.
			AudioType audioType = (AudioType)obj;
			return this.absFrameTime.CompareTo(audioType.absFrameTime);
		}
		
		/// <summary>
		/// Scans up to the first 64 KiB for a known audio sync pattern; startPos returns the byte
		/// offset where it was found, or how far the scan reached on failure.
		/// </summary>
		public static AudioMode GetAudioType(string FileName, out int startPos)
		{
			AudioMode retVal = AudioMode.Unkown;
			startPos = 0;
			if (File.Exists(FileName))
			{
				//Read first 65536 bytes (maybe not enough for a j2k frame if that every happens)
				byte[] startOfFile = new byte[65536];
				int count;
				using (FileStream fs = File.OpenRead(FileName))
					count = fs.Read(startOfFile, 0, 65536);
				startPos = 0;
				while (startPos < (count - 1))
				{
					// Big-endian 16-bit word at startPos.
					UInt32 buffer = ((UInt32)startOfFile[startPos] << 8) + startOfFile[startPos+1];
					// An AC-3 sync word is accepted only if the frame-size code is a valid table
					// index and another sync word follows one frame later.
					if (buffer == 0x0B77 && startPos + 4 < count &&
						(startOfFile[startPos + 4] & 0x3F) < AC3AudioType.AC3FrameSize.Length)
					{
						//AC3Sync word
						int frameLength = 2 * AC3AudioType.AC3FrameSize[(startOfFile[startPos + 4] & 0x3F)][(startOfFile[startPos + 4] & 0xC0) >> 6];
						if (frameLength > 0 && startPos + frameLength + 1 < count &&
							(((UInt32)startOfFile[startPos + frameLength] << 8) + startOfFile[startPos + 1 + frameLength] == 0x0B77))
						{
							retVal = AudioMode.AC3;
							break;//AC3 type found
						}
					}
					// MPEG audio frame sync is 11 set bits; again confirmed by a second header one
					// frame further on.
					if ((buffer & 0xFFE0) == 0xFFE0)
					{
						//Mpeg audio
						MpegAudioType mp = new MpegAudioType();
						Mpeg12Audio.ParseAudioHeader(startOfFile, startPos + 1, mp);
						if (mp.FrameLength > 0 && startPos + mp.FrameLength + 1 < count &&
							((((UInt32)startOfFile[startPos + mp.FrameLength] << 8) + startOfFile[startPos + 1 + mp.FrameLength] & 0xFFE0) == 0xFFE0))
						{
							retVal = AudioMode.Mpeg;
							break;//Mpeg audio found
						}
					}
					// A WAV file is only checked at offset 0; any result ends the scan, so a RIFF
					// file that fails these checks is reported as unknown.
					if ((startPos == 0) && (buffer == 0x5249))
					{
						using (MemoryStream ms = new MemoryStream(startOfFile))
						{
							BinaryReader br = new BinaryReader(ms);
							//Very simple wav RIFF container parsing
							//First bytes should be "RIFF"
							if (br.ReadUInt32() != 0x46464952)
								break;
							br.BaseStream.Seek(8, SeekOrigin.Begin);
							if (br.ReadUInt32() != 0x45564157)//"WAVE"
								break;

							long offset = PCMAudio.FindChunk(0x20746D66, startOfFile, count);//"fmt "
							if (offset == -1)
								break;
							br.BaseStream.Seek(offset, SeekOrigin.Begin);
							// The fmt chunk size must be 16 or 18; anything else is left unknown.
							switch (br.ReadInt32())
							{
								case 16:
								case 18:
									// Format tag 1 means integer PCM.
									if (br.ReadInt16() != 1)//Only PCM data
										goto default;

									offset = PCMAudio.FindChunk(0x61746164, startOfFile, count);//"data"
									if (offset == -1)
										goto default;

									retVal = AudioMode.PCM;//PCM found
									break;
								default:
									break;
							}
						}
						break;
					}
					// 16-bit big-endian DTS sync: 7FFE 8001.
					if (buffer == 0x7FFE && (startPos + 3) < count)
					{
						UInt32 buffer2 = ((UInt32)startOfFile[startPos+2] << 8) + startOfFile[startPos + 3];
						if (buffer2 == 0x8001)
						{
							retVal = AudioMode.DTS16;
							break;
						}
					}
					// 14-bit DTS packs the sync into 14-bit words, so three words are unpacked to
					// 16-bit form before matching.
					if (buffer == 0xFF1F && (startPos + 6) < count)
					{
						byte[] sixteen = Helper.FourteenToSixteen(startOfFile, startPos, 3);
						if (sixteen[0] == 0x7F && sixteen[1] == 0xFE && sixteen[2] == 0x80 && sixteen[3] == 0x01)
						{
							retVal = AudioMode.DTS14;
							break;
						}
					}
					startPos++;
					
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns the stream parser for a detected mode, or null for unknown.
		/// </summary>
		public static BasicAudioStream Create(AudioMode mode)
		{
			switch(mode)
			{
				case AudioMode.AC3:
					return new AC3Audio();//AC3
				case AudioMode.Mpeg:
					return new Mpeg12Audio();//Mpeg audio
				case AudioMode.PCM:
					return new PCMAudio();//PCM audio
				case AudioMode.DTS14:
					return new DTSAudio14(mode);//DTS
				case AudioMode.DTS16:
					return new DTSAudio(mode);//DTS
				default:
					return null;//Nothing found
			}
		}

		#endregion
	}
}
