/*
 * Scans an MPEG audio file for frame headers and builds an index with one MpegAudioType per frame.
 * CreateIndex skips a leading ID3v2 tag and then loops. SearchNextSyncByte finds the next 11-bit
 * sync pattern, and ReadAudioHeader reads the three bytes after the 0xFF byte. ParseAudioHeader
 * decodes those bytes and derives frame length and duration from the static bitrate and
 * sample-rate tables. Each valid frame gets a running start time, and the stream then jumps to
 * where the next frame should begin.
 */
using System;
using System.IO;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// InputStream fuer Mpeg-Audio-Dateien
	/// </summary>
	public class Mpeg12Audio : BasicAudioStream
	{
		#region ctor
		public Mpeg12Audio()
		{
		}

		#endregion

		/// <summary>
		/// Reads byte pairs until the upper 11 bits of (previous&lt;&lt;8)+current are all set; for
		/// example 0xFF then 0xFB gives 0xFFFB, which matches. It then steps back one byte, so the
		/// stream sits on the second sync byte, which is the byte ParseAudioHeader expects at
		/// offset. At end of file it returns without a match.
		/// </summary>
		private void SearchNextSyncByte()
		{
			int bt2,bt1;

			bt1 = BufferStream.ReadByte();
			while(!BufferStream.IsEOF)
			{
				bt2=bt1;
				bt1=BufferStream.ReadByte();
				int bt = (bt2<<8)+bt1;
				if((bt & 0xffe0) == 0xffe0)
				{
					BufferStream.SeekRelative(-1);
					return;
				}
			}
		}

		/// <summary>
		/// den Header aus Daten lesen, uebergebene Struktur veraendern
		/// </summary>
		public static void ParseAudioHeader(byte[] data, int offset, MpegAudioType Audioheader)
		{
			// Version: 00 = 2.5 ; 10 = 2 ; 11 = 1 IMPORTANT
			Audioheader.Version = (byte)((data[offset] & 0x18) >> 3);
			// Layer 00=reserved;01=LayerIII;10=LayerII;11=LayerI IMPORTANT
			Audioheader.Layer = (byte)((data[offset] & 0x06) >> 1);
			// Protection bit
			Audioheader.protection_bit = ((data[offset] & 0x01) == 1);
			// Bitrate : LayerI, LayerII Layer III IMPORTANT
			Audioheader.bitrate_index = (byte)((data[offset+1] & 0xf0) >> 4);
			// Sampling frequenz
			Audioheader.sampling_frequency = (byte)((data[offset+1] & 0x0c) >> 2);
			// Frame-Length adjust
			Audioheader.padding_bit = ((data[offset+1] & 2) == 2);
			// private bit : ignored
			Audioheader.private_bit = ((data[offset+1] & 1) == 1);
			// mode ? IMPORTANT
			Audioheader.mode = (byte)((data[offset+2] & 0xc0) >> 6);
			//mode extension
			Audioheader.mode_extension = (byte)((data[offset+2] & 0x30) >> 4);
			//copyright
			Audioheader.copyright = ((data[offset+2] & 0x08) == 8);
			//original
			Audioheader.original_home = ((data[offset+2] & 0x04) == 4);
			// Emphasis (ignored)
			Audioheader.emphasis = (byte)(data[offset+2] & 0x03);

			// FrameSize berechnen

			decimal framesize = 0;
			// Version 1, unknown layers and a reserved sample rate leave framesize at 0. A bitrate
			// index of 0 gives no frame either, and in every such case FrameLength and FrameTime
			// are not set.
			if(Audioheader.Samplerate > 0)
			switch (Audioheader.Version)
			{
				case 3:	// 11 MPEG-1 
					if(Audioheader.Layer == 3) // LayerI
					{
						framesize = (Math.Floor(12*Audioheader.Bitrate/(decimal)Audioheader.Samplerate)+ (Audioheader.padding_bit ? 1 : 0))*4;
					}
					else
					{
						// Layers II and III: 144*128000/44100 is about 417.96, which becomes
						// FrameLength 417 (418 with padding) once the int cast below truncates it.
						framesize = (144*Audioheader.Bitrate/(decimal)Audioheader.Samplerate+ (Audioheader.padding_bit ? 1 : 0));
					}
					break;
				case 0:	// MPEG-2
				case 2:
					if(Audioheader.Layer == 3) // LayerI
					{
						framesize = (Math.Floor(12*Audioheader.Bitrate/(decimal)Audioheader.Samplerate) + (Audioheader.padding_bit ? 1 : 0))*4;
					}
					else
					{
						// Layer II keeps 1152 samples per frame at the lower rates, Layer III has 576.
						framesize = ((Audioheader.Layer == 2 ? 144 : 72)*Audioheader.Bitrate/(decimal)Audioheader.Samplerate)+ (Audioheader.padding_bit ? 1 : 0);
					}
					break;
			}
			// FrameTime is in milliseconds (bytes*8 bits divided by bit/s, times 1000); for
			// example 417*8000/128000 is about 26.06.
			if(framesize > 0 && Audioheader.Bitrate > 0)
			{
				Audioheader.FrameLength = (int)framesize;
				Audioheader.FrameTime = ((decimal)Audioheader.FrameLength*8000)/Audioheader.Bitrate;
			}
		}

		/// <summary>
		/// Expects the stream on the second header byte, where SearchNextSyncByte leaves it; after
		/// the three bytes are read, Position - 4 is the offset of the 0xFF sync byte.
		/// </summary>
		private void ReadAudioHeader(MpegAudioType Audioheader)
		{
			// Header-Debit einlesen und aufarbeiten
			byte[] data = new byte[3];
			// Der Header beginnt in data[0]
			BufferStream.Read(data,3);
			Audioheader.Position = BufferStream.Position - 4;

			ParseAudioHeader(data,0,Audioheader);
		}

		/// <summary>
		/// Indexes only once per instance, because a non-empty usedFile makes later calls return at
		/// once. GetAudioType supplies the length of an ID3v2 tag, which is skipped before scanning
		/// starts.
		/// </summary>
		public override void CreateIndex(string FileName)
		{
			if(usedFile != "")
			{
				return;
			}
			usedFile = FileName;
			IndexList = new AudioList();
			this.progress_percentage = 0;
			progress_description = StringResources.Resource.CurrentResource["~SCANNING_AUDIO"];
			int lenID3v2Header;
			MpegAudioType AktHeader;

			AudioType.GetAudioType(FileName,out lenID3v2Header);
			OpenSource(FileName,true);
			BufferStream.SeekRelative(lenID3v2Header);

			while(!BufferStream.IsEOF && ManageLoop())
			{
				progress_percentage = (((decimal)BufferStream.Position)*100)/((decimal)BufferStream.Length);
				// An EndOfStreamException, such as from a header cut off at the end, is swallowed,
				// and the loop then tests IsEOF and ManageLoop again.
				try
				{
					SearchNextSyncByte();
					AktHeader = new MpegAudioType();
					ReadAudioHeader(AktHeader);
					if(AktHeader.FrameLength == 0)
					{
						// no valid header: search on after this sync word
						BufferStream.SeekAbsolute(AktHeader.Position + 1);
						continue;
					}
					// Start times accumulate: the first frame starts at 0 and each later frame at
					// the previous start plus the previous FrameTime, so three 26 ms frames start
					// at 0, 26 and 52.
					if(IndexList.Count == 0)
					{
						AktHeader.absFrameTime = 0;
					}
					else
					{
						AktHeader.absFrameTime = IndexList[IndexList.Count-1].absFrameTime + IndexList[IndexList.Count-1].FrameTime;
					}
					IndexList.Add(AktHeader);
					// Reading the header left the stream 4 bytes past the frame start, so
					// FrameLength-4 lands where the next frame should begin, and
					// SearchNextSyncByte continues from there.
					BufferStream.SeekRelative(AktHeader.FrameLength-4);
				}
				catch (EndOfStreamException)
				{
				}
			}
			CloseSource();
			base.CreateIndex(FileName);
		}

		/// <summary>
		/// Returns an empty string for every position and frame rate.
		/// </summary>
		public override string IsCutInPoint(int pos, decimal fps)
		{
			return String.Empty;
		}

		public override string IsCutOutPoint(int pos, decimal fps)
		{
			return(String.Empty);
		}

		/// <summary>
		/// Returns .mp2 while no file has been indexed; otherwise returns the indexed file's
		/// extension in lower case.
		/// </summary>
		public override string StreamExtension
		{
			get 
			{
				if(usedFile == String.Empty)
				{
					return(".mp2");
				}
				return Path.GetExtension(usedFile).ToLower();
			}
		}

	}

	/// <summary>
	/// MpegAudioType : Daten zu einem MP3-Audio-Frame
	/// </summary>
	public class MpegAudioType : AudioType
	{
		// static Anteil : Skalierungsfaktoren für Bitrate
		public static readonly ushort[][] SampleRaten = new ushort[][]{
		new ushort[]{11025,12000,8000,0},
		new ushort[4],
		new ushort[]{22050, 24000, 16000, 0},
		new ushort[]{44100, 48000, 32000, 0}
																	  };
		/// <summary>
		/// Indexed as [Version][Layer][bitrate_index] with values in kbit/s; Layer 1 is Layer III
		/// and Layer 3 is Layer I, as in the header bits. Version 1, layer 0 and indices 0 and 15
		/// give 0, which ParseAudioHeader treats as no frame. SampleRaten is indexed
		/// [Version][sampling_frequency] in Hz.
		/// </summary>
		public static readonly ushort[][][] Bitraten = 
		new ushort[][][] {
						 // Version 0:
						 new ushort[][]{new ushort[16],
										  new ushort[]{0,8,16,24,32,40,48 ,56 ,64 , 80, 96,112,128,144,160,0},
										  new ushort[]{0,8,16,24,32,40,48 ,56 ,64 , 80, 96,112,128,144,160,0},
										  new ushort[]{0,32,48,56,64,80,96,112,128,144,160,176,192,224,256,0}},
						 // Version 1:
						 new ushort[][]{new ushort[16],new ushort[16],new ushort[16],new ushort[16]},
						 // Version 2:
						 new ushort[][]{new ushort[16],
										  new ushort[]{0,8,16,24,32,40,48 ,56 ,64 , 80, 96,112,128,144,160,0},
										  new ushort[]{0,8,16,24,32,40,48 ,56 ,64 , 80, 96,112,128,144,160,0},
										  new ushort[]{0,32,48,56,64,80,96,112,128,144,160,176,192,224,256,0}},
						 // Version 3
						 new ushort[][]{new ushort[16],
										  new ushort[]{0,32,40,48,56, 64, 80, 96,112,128,160,192,224,256,320,0}, // Layer III
										  new ushort[]{0,32,48,56,64, 80, 96,112,128,160,192,224,256,320,384,0}, // Layer II
										  new ushort[]{0,32,64,96,128,160,192,224,256,288,320,352,384,416,448,0}}};// Layer I


		// nichtstatischer Teil

		public byte Version;	// 00 = MPEG2.5 10 = MPEG2 ; 11 = MPEG 1 ; Prueffeld
		public byte Layer;		// Layer 00=reserved;01=LayerIII;10=LayerII;11=LayerI
		public bool protection_bit;
		public byte bitrate_index;	// Bitrateindex
		public byte sampling_frequency; //Frequenz
		public bool padding_bit;
		public bool private_bit;
		public byte mode;				// stereo(00) joint(01) dual(10) mono(11)
		public byte mode_extension;//Mode extension stereo joint stereo
		public bool copyright;
		public bool original_home;
		public byte emphasis;

		#region ctor
		public MpegAudioType()
		{
		}

		/// <summary>
		/// A set protection_bit means the frame carries no CRC, so the text then reads noCRC.
		/// </summary>
		public override string Description
		{
			get
			{
				string retVal = "";
				switch(Version)
				{
					case 0:
						retVal = "Mpeg 2.5";
						break;
					case 2:
						retVal = "Mpeg 2";
						break;
					case 3:
						retVal = "Mpeg 1";
						break;
					default:
						retVal = "reserved";
						break;
				}
				switch(Layer)
				{
					case 1:
						retVal += "-Layer 3";
						break;
					case 2:
						retVal += "-Layer 2";
						break;
					case 3:
						retVal += "-Layer 1";
						break;
					default:
						retVal += "-undef.";
						break;
				}
				if(protection_bit)
				{
					retVal += ",noCRC";
				}
				else
				{
					retVal += ",CRC";
				}
				return retVal;
			}
		}

		public override string Mode
		{
			get
			{
				string m = "";
				switch(mode)
				{
					case 0:
						m = StringResources.Resource.CurrentResource["STEREO"];
						break;
					case 1:
						m = StringResources.Resource.CurrentResource["JSTEREO"];
						break;
					case 2:
						m = StringResources.Resource.CurrentResource["DUAL_CHANNEL"];
						break;
					case 3:
						m = StringResources.Resource.CurrentResource["SINGLE_CHANNEL"];
						break;
				}
				return m;
			}
		}

		public override int Bitrate
		{
			// Converts kbit/s to bit/s; for example version 3, layer 1, index 9 gives 128 and so
			// 128000.
			get {return 1000*MpegAudioType.Bitraten[Version][Layer][bitrate_index];}
		}

		public override int Samplerate
		{
			// Version 3 with sampling_frequency 0 gives 44100; version 1 or index 3 gives 0.
			get {return MpegAudioType.SampleRaten[Version][sampling_frequency];}
		}
		#endregion
	}
}
