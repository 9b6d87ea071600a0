/*
 * Models an MPEG-1/2 video stream as a list of start-code objects (sequence headers, GOPs,
 * pictures, sequence ends) that hold only their file offset until first accessed. Mpeg2ObjectList
 * keeps them in address order, and reading through its indexer parses an entry from the shared
 * FileBuffer under a lock, at most once per object. CreatePictureDecoderOrder must run before the
 * picture-position methods, because it numbers the pictures and fills the sorted list they read.
 * IndexContainer writes the list to an .info XML file and loads it back from that file or from a
 * binary .idd file.
 */
using System;
using System.Threading;
using System.IO;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Zenrario.Common;

namespace Zenrario.AVStreams
{
	public abstract class Mpeg12Object : ICloneable
	{
		/// <summary>
		/// Byte offset of the object's four-byte start code in the file; Parse reads from adress+4.
		/// </summary>
		[XmlAttribute("adr")] public long adress;

		private bool isCached = false;

		protected Mpeg12Object(){}

		abstract protected void InternalParse(InputBuffer inBuf);

		/// <summary>
		/// With setStreamPointer the stream is moved just past the start code at adress; without it
		/// the caller has just read the start code, and adress becomes Position-4. isCached is set
		/// in finally whether parsing succeeded or threw, so each object is parsed at most once and
		/// later calls return true.
		/// </summary>
		internal bool Parse(FileBuffer mediastream,bool setStreamPointer)
		{
			try
			{
				if(!isCached)
				{
					if(setStreamPointer)
					{
						mediastream.SeekAbsolute(adress+4);
					}
					else
					{
						adress = mediastream.Position-4;
					}

					InternalParse(mediastream);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				isCached = true;
			}
		}

		/// <summary>
		/// Parses from a byte array instead of the file; offset+4 skips the start code in the same
		/// way adress+4 does in the other overload.
		/// </summary>
		internal bool Parse(byte[] data, int offset, int upperBound)
		{
			try
			{
				if(!isCached)
				{
					ArrayBuffer mediastream = new ArrayBuffer(data,adress,offset+4,upperBound);

					InternalParse(mediastream);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				isCached = true;
			}
		}
		internal virtual void EnsureExtendedData(FileBuffer mediastream) {}

		#region ICloneable Members
		/// <summary>
		/// MemberwiseClone makes a shallow copy, so array and object fields are shared with the
		/// original.
		/// </summary>
		public virtual object Clone()
		{
			return this.MemberwiseClone();
		}
		#endregion
	}

	internal class Mpeg2ObjectComparer : IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Orders by adress alone; BinarySearch in Mpeg2ObjectList relies on the list being sorted
		/// this way.
		/// </summary>
		public int Compare(object x, object y)
		{
			return ((Mpeg12Object)x).adress.CompareTo(((Mpeg12Object)y).adress);
		}

		#endregion

	}

	public partial class Sequence : Mpeg12Object, ICloneable
	{

		[XmlIgnore] public short horizontal_size_value;
		[XmlIgnore] public short vertical_size_value;
		[XmlAttribute("ratio")] public short aspect_ratio_information;
		[XmlIgnore] public short frame_rate_code;
		[XmlIgnore] public int bit_rate_value;
		[XmlIgnore] public short vbv_buffer_size_value;
		[XmlIgnore] public bool sequence_extension_exist;
		[XmlIgnore] public short profile_and_level_indication;
		[XmlIgnore] public bool progressive_sequence;
		[XmlIgnore] public short chroma_format;
		[XmlIgnore] public bool low_delay;
		[XmlIgnore] public long sde_adr; //Sequence_Display_Extension
		[XmlIgnore] public int pictures_in_sequence;

		[XmlIgnore] public byte[] intra_quantizer_matrix = null;
		[XmlIgnore] public byte[] non_intra_quantizer_matrix = null;
		[XmlIgnore] public byte[] sde_data = null;

		[XmlIgnore] public short video_format
		{
			get
			{
				// Bits 1 to 3 of sde_data[4], or 0 when no display extension data is held.
				return (short)(sde_data == null ? 0 : (sde_data[4]&14)>>1);
			}
		}

		[XmlIgnore]	public short matrix_coefficients
		{
			get
			{
				// sde_data[7] is used only when bit 0 of sde_data[4] is set; otherwise the value
				// is 1.
				return (short)(sde_data == null ? 1 : ((sde_data[4]&1) == 1 ? sde_data[7] : 1));
			}
		}

		public Sequence()
		{
		}

		public short VideoFormat
		{
			get
			{
				// Without extension data, or when video_format is 0, the value is guessed from
				// frame_rate_code: codes 0, 3 and 6 give 1, and any other code gives 2.
				if(sequence_extension_exist && video_format > 0)
				{
					return video_format;
				}
				//Sonst nur aufgrund der Framerate raten
				switch(frame_rate_code)
				{
					case 0:
					case 3:
					case 6:
						return 1;
				}
				return 2;
			}
		}

		public decimal BitrateKbps
		{
			get
			{
				// bit_rate_value counts 400 bit/s units, so *2/5 equals *400/1000; for example
				// 15000 gives 6000 kbps.
				return ((decimal)(this.bit_rate_value*2))/(decimal)5;
			}
		}
	}

	public class SequenceEnd : Mpeg12Object
	{
		public SequenceEnd()
		{
		}

		protected override void InternalParse(InputBuffer inBuf)
		{
		}
	}

	public class Picture : Mpeg12Object, IComparable
	{
		[XmlAttribute("tempRef")] public short temporal_reference;
		[XmlAttribute("type")] public short picture_coding_type;
		[XmlIgnore] public int vbv_delay;
		[XmlIgnore] public short intra_dc_precision;
		/// <summary>
		/// 3 marks a frame picture; Mpeg2ObjectList.Add treats any other value as a field and pairs
		/// it with the following picture.
		/// </summary>
		[XmlAttribute("struct")] public short picture_structure = 3;
		[XmlIgnore] public bool top_field_first;
		[XmlIgnore] public bool repeat_first_field;
		[XmlIgnore] public bool progressive_frame;

		[XmlIgnore]	public int abs_picture_number;
		[XmlIgnore] public Picture second_field;

		public Picture()
		{
		}
		public int CompareTo(object obj)
		{
			// Compares abs_picture_number, which CreatePictureDecoderOrder sets before it sorts.
			return ((int)abs_picture_number).CompareTo(((Picture)obj).abs_picture_number);
		}

		/// <summary>
		/// "I", "P" or "B"; "" for other coding types.
		/// </summary>
		public string PictureType
		{
			get
			{
				switch (picture_coding_type)
				{
					case MpegFrameTypes.I_Frame: return "I";
					case MpegFrameTypes.P_Frame: return "P";
					case MpegFrameTypes.B_Frame: return "B";
				}
				return "";
			}
		}

		protected override void InternalParse(InputBuffer inBuf)
		{
			byte[] temp = new byte[5];
			// The four bytes after the start code hold a 10-bit temporal_reference, a 3-bit coding
			// type and a 16-bit vbv_delay; temp[0]=0x01 and temp[1]=0x48 give temporal_reference
			// (1<<2)+1 = 5 and coding type 1.
			inBuf.Read(temp,4);

			picture_coding_type = (short)((temp[1] & 56) >> 3);
			temporal_reference = (short)((temp[0] << 2) + ((temp[1] & 192) >> 6));
			vbv_delay = ((temp[1] & 7) << 13)+(temp[2] << 5) + ((temp[3] & 248) >> 3);

			if(!Mpeg12Video.NextStartCode(inBuf))
			{
				return;
			}

			if(inBuf.ReadByte() == Mpeg12VideoConst.ExtensionStartCode)
			{
				//extension
				inBuf.Read(temp,5);

				// Only an extension with 8 in its top nibble fills the field flags; for any other
				// extension the stream steps back four of the five bytes read, and the picture
				// keeps structure 3 and false flags.
				if(((temp[0] & 240) >> 4) == 8)
				{
					intra_dc_precision = (short)((temp[2] & (8+4)) >> 2);
					picture_structure = (short)(temp[2] & 3);
					top_field_first = ((temp[3] & 128) == 0) ? false : true;
					repeat_first_field = ((temp[3] & 2) == 0) ? false : true;
					progressive_frame = ((temp[4] & 128) == 0) ? false : true;
				}
				else
				{
					inBuf.SeekRelative(-4);
					return;
				}
			}
		}
		public override object Clone()
		{
			Picture p = (Picture)base.Clone();
			// Clears second_field so the clone does not share the paired field object with the
			// original.
			p.second_field = null;
			return p;
		}
	}

	public class GOP : Mpeg12Object
	{
		[XmlIgnore] public TimeCode time_code;
		[XmlIgnore] public bool closed_gop;
		[XmlIgnore] public bool broken_link;
		[XmlIgnore] public int pictures_in_gop;
		public GOP()
		{
		}

		protected override void InternalParse(InputBuffer inBuf)
		{
			byte[] b = new byte[4];
			// The 25-bit time code spans b[0..3] as drop flag, 5-bit hours, 6-bit minutes, marker
			// bit, 6-bit seconds and 6-bit pictures, followed by the closed_gop and broken_link
			// bits.
			inBuf.Read(b,4);
			time_code = new TimeCode();
			time_code.drop_frame_flag = ((b[0] >> 7) == 1);
			time_code.hours = (short)((b[0] & (64 + 32 + 16 + 8 + 4))>>2);
			time_code.minutes = (short)(((b[0] & (2+1)) <<4) + ((b[1] & (128+64+32+16))>>4));
			time_code.marker_bit = (((b[1] & 8) >> 3) == 1);
			time_code.seconds = (short)(((b[1] & (4+2+1))<<3) + ((b[2] & (128+64+32))>>5));
			time_code.pictures = (short)(((b[2] & (16+8+4+2+1))<<1) + ((b[3] & 128)>>7));
			closed_gop = ((b[3] & 64) >> 6)==1;
			broken_link = ((b[3] & 32) >> 5)==1;
		}
	}

	///<summary>
	///Liste einzelner Mpeg-Start Objekte.
	///Die Objektdaten liegen nicht im Speicher, sondern muessen von Disk gelesen werden.
	///</summary>
	public class Mpeg2ObjectList : ArrayList
	{
		/// <summary>
		/// Shared file buffer; every parse moves its position, so the indexer, EnsureMpeg2Object
		/// and EnsureExtendedData all hold lock(this) while they use it.
		/// </summary>
		private FileBuffer fbuf;
		private static readonly Mpeg2ObjectComparer Mpeg2Comp = new Mpeg2ObjectComparer();
		/// <summary>
		/// Pictures sorted by abs_picture_number; stays null until CreatePictureDecoderOrder runs.
		/// </summary>
		private ArrayList pictureDecoderOrder;
		private bool gopStructureOk;

		public Mpeg2ObjectList()
		{
		}

		internal void Open(string filename)
		{
			if(fbuf == null)
			{
				fbuf = new FileBuffer();
				fbuf.Open(filename);
			}
		}

		internal void Close()
		{
			if(fbuf != null)
			{
				fbuf.Close();
				fbuf = null;
			}
		}

		/// <summary>
		/// Returns the entry after parsing it from fbuf on first access; getRaw paths elsewhere
		/// skip this parsing.
		/// </summary>
		public virtual Mpeg12Object this[int index]
		{
			get
			{
				Mpeg12Object m2o;
				lock(this)
				{
					m2o = (Mpeg12Object)base[index];
					m2o.Parse(fbuf,true);
				}
				return m2o;
			}
		}

		internal void EnsureMpeg2Object(Mpeg12Object m2o)
		{
			lock(this)
			{
				m2o.Parse(fbuf,true);
			}
		}
		public void EnsureExtendedData(Mpeg12Object m2o)
		{
			lock(this)
			{
				m2o.EnsureExtendedData(fbuf);
			}
		}

		public Mpeg12Object GetNextMpeg2Object(Type t,Mpeg12Object current, bool getRaw)
		{
			// BinarySearch finds current by adress; a result of -1 turns into 0 and yields null.
			// With a type given, the scan moves forward to the first entry whose exact type is t,
			// so subclasses do not match. getRaw returns the entry unparsed; otherwise the indexer
			// parses it.
			int idx = BinarySearch(current,Mpeg2Comp)+1;
			if(idx == 0)
			{
				return null;
			}
			if(t != null)
			{
				for(;idx < Count;idx++)
				{
					if(base[idx].GetType() == t) break;
				}
			}

			if(idx < Count)
			{
				if(getRaw)
				{
					return (Mpeg12Object) base[idx];
				}
				else
				{
					return this[idx];
				}
			}
			return null;
		}

		public Mpeg12Object GetPrevMpeg2Object(Type t,Mpeg12Object current, bool getRaw)
		{
			// Backward counterpart of GetNextMpeg2Object; a BinarySearch result of -1 becomes -2
			// and yields null.
			int idx = BinarySearch(current,Mpeg2Comp)-1;
			if(idx == -2)
			{
				return null;
			}

			if(t != null)
			{
				for(;idx >= 0;idx--)
				{
					if(base[idx].GetType() == t) break;
				}
			}

			if(idx >= 0)
			{
				if(getRaw)
				{
					return (Mpeg12Object) base[idx];
				}
				else
				{
					return this[idx];
				}
			}
			return null;
		}

		public Picture PictureDecoderOrder(int picNumber)
		{
			if(picNumber < 0 || picNumber >= PicturesCount)
			{
				return null;
			}

			Picture retVal = (Picture)pictureDecoderOrder[picNumber];
			return retVal;
		}

		public void CreatePictureDecoderOrder()
		{
			// absOffset counts the pictures before the current GOP, and a picture's
			// abs_picture_number is that count plus its temporal_reference. With 12 pictures in
			// the first GOP, temporal_reference 2 in the second GOP gives 14. A merged field pair
			// is one entry and counts once.
			int absOffset = 0,absPicCounter = 0;
			pictureDecoderOrder = new ArrayList();

			GOP currentGOP = null;
			Sequence currentSequence = null;
			Picture p;
			foreach(Mpeg12Object item in this)
			{
				if(item is Sequence)
				{
					currentSequence = item as Sequence;
					currentSequence.pictures_in_sequence = 0;
				}

				if(item is GOP)
				{
					absOffset = absPicCounter;
					currentGOP = item as GOP;
					currentGOP.pictures_in_gop = 0;
				}

				p = item as Picture;
				if(p!=null)
				{
					p.abs_picture_number = absOffset + p.temporal_reference;
					absPicCounter++;

					if(currentGOP != null)
					{
						currentGOP.pictures_in_gop++;
					}
					if(currentSequence != null)
					{
						currentSequence.pictures_in_sequence++;
					}
					pictureDecoderOrder.Add(p);
				}
			}
			// After sorting, the numbers must run from the first one without a gap or a repeat;
			// 0,1,2,4 fails at the fourth picture and sets gopStructureOk to false.
			pictureDecoderOrder.Sort();
			gopStructureOk = true;
			if(this.pictureDecoderOrder.Count > 0)
			{
				int firstNumber = ((Picture)this.pictureDecoderOrder[0]).abs_picture_number;
				for(int i=1;i < this.pictureDecoderOrder.Count;i++)
				{
					Picture p1 = this.pictureDecoderOrder[i] as Picture;
					if(p1.abs_picture_number != firstNumber + i)
					{
						gopStructureOk = false;
						return;
					}
				}
			}
		}

		public bool GOPStructureOk
		{
			get {return gopStructureOk;}
		}

		internal int PicturesCount
		{
			get{return pictureDecoderOrder.Count;}
		}

		/// <summary>
		/// Clamps to the last or first picture, then steps forward at least once and stops at the
		/// first picture whose picture_coding_type is not greater than (int)ft, or at the last
		/// picture.
		/// </summary>
		internal int CalculateNextFramePos(int actual_pos,FrameType ft)
		{
			if(actual_pos >= this.PicturesCount-1)
				return PicturesCount-1;
			if(actual_pos < 0)
				return 0;

			do
			{
				actual_pos++;
			}
			while(actual_pos < this.PicturesCount-1 && ((Picture)pictureDecoderOrder[actual_pos]).picture_coding_type > (int)ft);
			return actual_pos;
		}
		/// <summary>
		/// Clamps, then steps back at least once until it reaches a picture whose coding type is
		/// not above (int)ft, or index 0.
		/// </summary>
		internal int CalculatePrevFramePos(int actual_pos,FrameType ft)
		{
			if(actual_pos >= this.PicturesCount)
				return PicturesCount-1;
			if(actual_pos <= 0)
				return 0;

			do
			{
				actual_pos--;
			}
			while(actual_pos > 0 && ((Picture)pictureDecoderOrder[actual_pos]).picture_coding_type > (int)ft);
			return actual_pos;
		}

		public Mpeg12Object FirstObject
		{
			get {return base[0] as Mpeg12Object;}
		}

		public Mpeg12Object LastObject
		{
			get {return base[base.Count-1] as Mpeg12Object;}
		}

		///<summary>
		///Neue MPEG-Objekte werden added. Bilddaten werden als zwei Felder interpretiert
		///</summary>
		public new int Add(Mpeg12Object m2o)
		{
			// A picture that follows a field picture (structure other than 3) without a second
			// field becomes that picture's second_field instead of a new entry, and the earlier
			// picture's index is returned.
			if(m2o is Picture && Count > 0)
			{
				Picture p = base[Count-1] as Picture;
				if(p != null && p.picture_structure != 3 && p.second_field == null)
				{
					//das letzte Bild war ein Halbbild, also Feld zusammenfuehren
					p.second_field = (Picture)m2o;
					return Count-1;
				}
				else
				{
					return base.Add(m2o);
				}
			}
			return base.Add(m2o);
		}
		public void RecalculateBitrate()
		{
			Sequence seq = FirstObject as Sequence;
			if(seq == null)
				return;

			// Needs pictures_in_sequence from CreatePictureDecoderOrder. The byte span to the next
			// sequence or sequence end is turned back into 400 bit/s units as
			// bytes*frameRate/(pictures*50). For example, 1,000,000 bytes holding 25 pictures at
			// 25 fps gives 20000, which BitrateKbps shows as 8000.
			decimal frameRate = Mpeg12VideoConst.MpegFrameRate[seq.frame_rate_code];
			if(seq != null && seq.sequence_extension_exist)
			{
				while(seq != null)
				{
					Mpeg12Object nextObj = this.GetNextMpeg2Object(typeof(Sequence),seq,true);
					if(nextObj == null)
					{
						nextObj = GetNextMpeg2Object(typeof(SequenceEnd),seq,true);
					}
					if(nextObj != null && seq.pictures_in_sequence != 0)
					{
						seq.bit_rate_value = (int)((nextObj.adress-seq.adress)*frameRate/(seq.pictures_in_sequence*50));
					}
					seq = nextObj as Sequence;
				}
			}
		}

		public Sequence Sequence0
		{
			get
			{
				// Parses entry 0; if it is not a sequence, the first sequence after it is parsed
				// and returned instead.
				Sequence seq = this[0] as Sequence;
				if(seq == null)
				{
					seq = (Sequence)GetNextMpeg2Object(typeof(Sequence),this[0],false);
				}
				return seq;
			}
		}

		///<summary>
		///Alle Objekte neu einlesen, gibt den Fortschritt als Anteil an
		///</summary>
		public void ReScanIndex(ref decimal percentageComplete)
		{
			percentageComplete = 0;
			// Reading each entry through the indexer parses it; progress is a fraction from 0 to 1
			// of the last object's address, not a percentage.
			decimal last_pos = (decimal) this.LastObject.adress;

			for(int i=0;i < Count;i++)
			{
				percentageComplete = (decimal) this[i].adress/last_pos;
			}
		}
	}

	[XmlRoot(Namespace="http://www.mpegindex.example")]
	public class IndexContainer
	{
		public string Version = internalVersion;
		/// <summary>
		/// Stays true unless Deserialize loads an .info file of the current internalVersion or an
		/// .idd file.
		/// </summary>
		internal bool rescanNeeded = true;

		[XmlElement(Type=typeof(Sequence),ElementName="Seq"), 
			XmlElement(Type=typeof(GOP)),
			XmlElement(Type=typeof(Picture),ElementName="Pic"),
			XmlElement(Type=typeof(SequenceEnd),ElementName="SeqEnd")] public Mpeg2ObjectList IndexList = new Mpeg2ObjectList();

		internal const string internalVersion = "1.61"; 

		public bool RescanNeeded
		{
			get {return rescanNeeded;}
		}

		public void Serialize(string filename)
		{
			XmlTextWriter tw = null;

			try
			{
				tw = new XmlTextWriter(filename,System.Text.Encoding.UTF8);
				tw.WriteStartDocument();
				tw.WriteStartElement("IndexContainer",@"http://www.mpegindex.example");
				tw.WriteElementString("Version",Version);
				// Each second_field is written as its own Pic element right after its first field,
				// and struct is left out when it equals its default of 3; on loading, Add pairs
				// the fields again.
				foreach(Mpeg12Object m2o in IndexList)
				{
					bool loop;
					Mpeg12Object innerObj = m2o;
					do 
					{
						string tag = "";
						if(innerObj is Sequence)
						{
							tag = "Seq";
						}
						if(innerObj is GOP)
						{
							tag = "GOP";
						}
						if(innerObj is Picture)
						{
							tag = "Pic";
						}
						if(innerObj is SequenceEnd)
						{
							tag = "SeqEnd";
						}
						tw.WriteStartElement(tag);
						tw.WriteAttributeString("adr",innerObj.adress.ToString());
						if(innerObj is Sequence)
						{
							tw.WriteAttributeString("ratio",((Sequence)innerObj).aspect_ratio_information.ToString());
						}
						if(innerObj is Picture)
						{
							tw.WriteAttributeString("tempRef",((Picture)innerObj).temporal_reference.ToString());
							tw.WriteAttributeString("type",((Picture)innerObj).picture_coding_type.ToString());
							if(((Picture)innerObj).picture_structure != 3)
							{
								tw.WriteAttributeString("struct",((Picture)innerObj).picture_structure.ToString());
							}
							innerObj = ((Picture)innerObj).second_field;
							loop = (innerObj != null);
						}
						else
						{
							loop = false;
						}
						tw.WriteEndElement();
					}
					while(loop);
				}
				tw.WriteEndDocument();
				tw.Close();
			}
			catch(Exception)
			{
				// On any error the writer is closed and the partial file is deleted, and the
				// exception is not passed on.
				if(tw != null) tw.Close();
				if(File.Exists(filename)) 
				{
					File.Delete(filename);
				}
			}
		}

		internal static CachedStoreResult Deserialize(string fileName, BasicPacketStream progress, out IndexContainer result)
		{
			result = null;

			string infoName = fileName+".info";
			// The .info file is used only when it is not older than the media file.
			if(File.Exists(infoName) && File.GetLastWriteTime(fileName) <= File.GetLastWriteTime(infoName))
			{
				try
				{
					using(FileStream fw = File.Open(infoName,FileMode.Open))
					{
						progress.progress_description = StringResources.Resource.CurrentResource["~READING_VIDEO_INDEX"];
						progress.progress_percentage = -1;
						XmlSerializer xs = new XmlSerializer(typeof(IndexContainer));
						XmlReaderSettings settings = new XmlReaderSettings();
						// DTD processing is prohibited and no resolver is set, so the XML cannot
						// pull in external entities.
						settings.DtdProcessing = DtdProcessing.Prohibit;
						settings.XmlResolver = null;
						IndexContainer ic;
						using(XmlReader xr = XmlReader.Create(fw,settings))
						{
							ic = (IndexContainer)xs.Deserialize(xr);
						}
						result = new IndexContainer();
						result.Version = ic.Version;
						// Copying through Add restores the pairing of field pictures.
						foreach(Mpeg12Object m2o in ic.IndexList)
						{
							result.IndexList.Add(m2o);
						}
						// Entries saved by another version are still returned, with rescanNeeded
						// left true.
						if(result.Version == IndexContainer.internalVersion)
						{
							result.rescanNeeded = false;
						}
						return CachedStoreResult.info;
					}
				}
				catch
				{
					// A failing .info read returns none without trying the .idd file.
					return CachedStoreResult.none;
				}

			}

			// Index-Informationen aus IDD-Datei lesen
			infoName = System.IO.Path.ChangeExtension(fileName,".idd");
			if(File.Exists(infoName))
			{

				try
				{
					using(FileStream fw = File.OpenRead(infoName))
					{
						progress.progress_description = StringResources.Resource.CurrentResource["~READING_VIDEO_INDEX"];
						progress.progress_percentage = 0;

						BinaryReader br = new BinaryReader(fw);
	
						// Format-Control-Word
						byte[] iddCode = br.ReadBytes(4);
						// The .idd header is 'i','d','d' followed by format byte 2. Each record is
						// a type byte and an Int64 address, and picture records add an Int16
						// temporal reference and a coding-type byte. Records of other types are
						// passed over after their nine bytes.
						if(iddCode[0] == 'i' && iddCode[1] == 'd' && iddCode[2] == 'd' && iddCode[3] == 2)
						{
							result = new IndexContainer();
							byte mpeg2_Object_Type;
							long mpeg2_Object_Adress;
							//Index-Daten vorhanden
							do
							{
								progress.progress_percentage = (((decimal) (br.BaseStream.Position))*100) / ((decimal)(br.BaseStream.Length));
								mpeg2_Object_Type = br.ReadByte();
								mpeg2_Object_Adress = br.ReadInt64();
								switch(mpeg2_Object_Type)
								{
									case Mpeg12VideoConst.SequenceStartCode:
										Sequence seq = new Sequence();
										seq.adress = mpeg2_Object_Adress;
										result.IndexList.Add(seq);
										break;
									case Mpeg12VideoConst.GroupStartCode:
										GOP gop = new GOP();
										gop.adress = mpeg2_Object_Adress;
										result.IndexList.Add(gop);
										break;
									case Mpeg12VideoConst.PictureStartCode:
										short tempref = br.ReadInt16();
										byte pic_code_type = br.ReadByte();
										Picture p = new Picture();
										p.adress = mpeg2_Object_Adress;
										p.temporal_reference = tempref;
										p.picture_coding_type = pic_code_type;
										result.IndexList.Add(p);
										break;
								}
							}
							while(mpeg2_Object_Type != Mpeg12VideoConst.SequenceEndCode);
							// The terminating sequence end record's address becomes the sequence end.
							SequenceEnd sqe = new SequenceEnd();
							sqe.adress = mpeg2_Object_Adress;
							result.IndexList.Add(sqe);
							result.rescanNeeded = false;
							return CachedStoreResult.idd;
						}
					}
				}
				catch(Exception)
				{
				}
			}
			return CachedStoreResult.none;
		}
	}

	// Hilfsklasse fuer die Parser-Thread
	internal class BreakObject
	{
		/// <summary>
		/// copyStart and copyStopp start at -1 and the two object references at null.
		/// </summary>
		public Mpeg12Object stopObject = null;
		public Mpeg12Object restartObject = null;
		public int copyStart = -1;
		public int copyStopp = -1;
	}
}
