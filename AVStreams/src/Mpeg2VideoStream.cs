/*
 * Indexes an MPEG-1/2 video elementary stream and cuts picture ranges from it into an output
 * writer, copying whole objects byte for byte and re-encoding the pieces that cannot be copied.
 * CreateIndex either loads the cached ".info" index or scans for start codes, then fills
 * VideoIndex, which nearly every other member reads. Cut chooses copyable boundaries and calls
 * TransferMpegObjects, which copies headers and pictures while patching GOP time codes, temporal
 * references and sequence data. EncodePart re-encodes a range and cuts the result into the same
 * writer, and CloseCut finishes the output after the last cut. A shared CutParameter carries the
 * result index and the running counters across these calls.
 */
using System;
using System.IO;
using Zenrario.Common;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Adds an index-backed cutter to BasicVideoStream. CreateIndex must run first, because
	/// VideoIndex stays null until then.
	/// </summary>
	public class Mpeg12Video:BasicVideoStream, IDisposable
	{
		public delegate string EncodePartDelegate(Mpeg12Video videoStream, int startFrame, int endFrame);

		#region Private Member

		/// <summary>
		/// The three-byte prefix that starts every MPEG start code, searched for by NextStartCode.
		/// </summary>
		private static readonly byte[] startcode;

		/// <summary>
		/// The bytes written to terminate output: the prefix followed by the sequence-end code.
		/// </summary>
		private static readonly byte[] sequenceEndCode;

		/// <summary>
		/// Skip table for NextStartCode, indexed by the byte just past the three-byte window.
		/// </summary>
		private static readonly int[] shift;

		/// <summary>
		/// Extra look-ahead used after a partial match. The static constructor computes it as 2.
		/// </summary>
		private static readonly int look_at;

		#endregion

		#region Class constructor

		/// <summary>
		/// Builds a Sunday-style skip table for the three-byte prefix. Bytes absent from the prefix
		/// skip 4 (the prefix length plus one). Otherwise the last occurrence wins: shift[0x00]=2
		/// and shift[0x01]=1. look_at counts back until the last pattern byte reappears earlier in
		/// the prefix. Here 0x01 never does, so the loop runs out at 2.
		/// </summary>
		static Mpeg12Video()
		{
			startcode = new byte[] {0x00, 0x00, 0x01};

			sequenceEndCode = new byte[] {0x00, 0x00, 0x01, Mpeg12VideoConst.SequenceEndCode};
			shift = new int[256];
			int j = startcode.Length;
			for (int i = 0; i < 256; i++)
			{
				shift[i] = j + 1;
			}
			for (int i = 0; i < j; i++)
			{
				shift[startcode[i]] = j - i;
			}
			look_at = 0;
			while (look_at < j - 1)
			{
				if (startcode[j - 1] == startcode[j - (look_at + 2)])
				{
					break;
				}
				look_at++;
			}
		}

		#endregion

		#region Public Member
		
		/// <summary>
		/// Advances buf to the byte after the next start-code prefix. It first tests the last
		/// prefix byte, shifting by the table entry of the byte after the window. It then compares
		/// backwards. Example: bytes 47 00 00 01 B3. Peek(2)=00 does not match, and
		/// shift[Peek(3)=01]=1, so the window moves one byte. 00 00 01 then matches fully, and the
		/// buffer moves past it to sit on B3. Any exception from the buffer ends the search with
		/// false.
		/// </summary>
		public static bool NextStartCode(InputBuffer buf)
		{
			try
			{
				int i;
				int l = startcode.Length;
				while (true)
				{
					for (i = l - 1; buf.Peek(i) != startcode[i]; )
					{
						buf.SeekRelative(shift[buf.Peek(l)]);
					}
					for (--i; buf.Peek(i) == startcode[i]; )
					{
						if (--i < 0)
						{
							buf.SeekRelative(l);
							return true;
						}
					}
					buf.SeekRelative(look_at + shift[buf.Peek(l + look_at)]);
				}
			}
			catch
			{
				return false;
			}
		}
		
		#endregion

		#region Private Member

		/// <summary>
		/// Index of the opened stream, set by CreateIndex.
		/// </summary>
		private IndexContainer VideoIndex = null;

		#endregion

		#region Constructor

		public Mpeg12Video()
		{
		}

		#endregion

		#region Overloaded functions GetNextMpeg12Objects and GetPrevMepg2Objects

		/// <summary>
		/// A null type makes the index return the neighbouring object of any kind. The public
		/// overloads filter by type.
		/// </summary>
		private Mpeg12Object GetNextMpeg12Object(Mpeg12Object current)
		{
			return VideoIndex.IndexList.GetNextMpeg2Object(null, current, false);
		}

		public Mpeg12Object GetNextMpeg12Object(System.Type t, Mpeg12Object current)
		{
			return VideoIndex.IndexList.GetNextMpeg2Object(t, current, false);
		}

		private Mpeg12Object GetPrevMpeg12Object(Mpeg12Object current)
		{
			return VideoIndex.IndexList.GetPrevMpeg2Object(null, current, false);
		}

		public Mpeg12Object GetPrevMpeg12Object(System.Type t, Mpeg12Object current)
		{
			return VideoIndex.IndexList.GetPrevMpeg2Object(t, current, false);
		}
		#endregion

		#region Virtaul functions in VideoStream-baseClass

		/// <summary>
		/// Only the first call indexes: once usedFile is set, later calls, including the one at the
		/// start of Cut, return at once. A cached index reported as idd is only given a closing
		/// SequenceEnd. Otherwise the file is scanned and the result is cached.
		/// </summary>
		public override void CreateIndex(string FileName)
		{
			if (usedFile != "") return;
			usedFile = FileName;
			CachedStoreResult result = IndexContainer.Deserialize(FileName, this, out VideoIndex);
			if (result == CachedStoreResult.idd)
			{
				// A closing SequenceEnd at the file length gives the last picture a following
				// object, which size calculations need.
				if (VideoIndex.IndexList.LastObject is SequenceEnd == false)
				{
					SequenceEnd sd = new SequenceEnd();
					sd.adress = new FileInfo(FileName).Length;
					VideoIndex.IndexList.Add(sd);
				}
			}
			else
			{
				try
				{
					OpenSource(FileName, true);
					progress_percentage = 0;
					progress_description = StringResources.Resource.CurrentResource["~SCANNING_VIDEO"];
					VideoIndex = new IndexContainer();
					VideoIndex.rescanNeeded = false;
					// Scanning stops at end of stream, when no further prefix is found, or when
					// ManageLoop reports a stop.
					while (!BufferStream.IsEOF && NextStartCode(BufferStream) && ManageLoop())
					{
						progress_percentage = (decimal)100*BufferStream.Position/BufferStream.Length;
						Mpeg12Object m2o = null;
						// The byte after the prefix selects the object type. Every other start
						// code leaves m2o null and is skipped.
						if (!BufferStream.IsEOF)
							switch (BufferStream.ReadByte())
							{
								case Mpeg12VideoConst.PictureStartCode:
									m2o = new Picture();
									break;
								case Mpeg12VideoConst.SequenceStartCode:
									m2o = new Sequence();
									break;
								case Mpeg12VideoConst.SequenceEndCode:
									m2o = new SequenceEnd();
									break;
								case Mpeg12VideoConst.GroupStartCode:
									m2o = new GOP();
									break;
							}
						if (m2o != null)
						{
							// The prefix and the identifying byte have already been consumed, so
							// the object starts 4 bytes back.
							long start = BufferStream.Position - 4;
							// A header that fails to parse is indexed as a SequenceEnd at its
							// start-code address instead.
							if (!m2o.Parse(BufferStream, false))
							{
								m2o = new SequenceEnd();
								m2o.adress = start;
							}
							VideoIndex.IndexList.Add(m2o);
						}
					}
					// A cancelled scan leaves the index incomplete; it is neither finished nor cached.
					if (!KeepRunning)
						return;
					// Nothing recognised was found, so the file is rejected.
					if (VideoIndex.IndexList.Count == 0)
					{
						throw new ApplicationException(StringResources.Resource.CurrentResource.FormatMessage("UNKNOWN_VIDEO_FORMAT", FileName));
					}
					VideoIndex.IndexList.Open(FileName);
					// Keeps the invariant that the index ends with a SequenceEnd, placed at the
					// stream length.
					if (VideoIndex.IndexList.LastObject is SequenceEnd == false)
					{
						SequenceEnd sd = new SequenceEnd();
						sd.adress = BufferStream.Length;
						VideoIndex.IndexList.Add(sd);
					}
				}
				finally
				{
					// The source is closed even on failure or cancellation. The cache file below
					// is only written after a completed scan.
					CloseSource();
				}
				VideoIndex.Serialize(FileName + ".info");
			}
			// umsortieren
			VideoIndex.IndexList.CreatePictureDecoderOrder();
			// Reopens the index on the file after the decoder-order list is built.
			VideoIndex.IndexList.Open(FileName);
			// The frame rate comes from the first sequence's frame_rate_code; for example, code 3
			// gives 25.
			fps = Mpeg12VideoConst.MpegFrameRate[Sequence0.frame_rate_code];
			
			// forward interesting stream points
			if(result != CachedStoreResult.idd)
			{
				// Only after a fresh scan: every later sequence whose aspect ratio differs from
				// the previous one records a marker at the time of the next picture. The label
				// uses the MPEG-2 table when the first sequence has an extension, and the MPEG-1
				// table otherwise. Example: with MPEG-2 codes 2 then 3, the marker reads "Video
				// ratio: 4:3 -> 16:9".
				Sequence pactseq = Sequence0;
				short prevratio = pactseq.aspect_ratio_information;
				
				while(pactseq != null)
				{
					pactseq = (Sequence)VideoIndex.IndexList.GetNextMpeg2Object(typeof(Sequence), pactseq, true);
					if(pactseq != null && prevratio != pactseq.aspect_ratio_information)
					{
						Picture pic = (Picture)VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), pactseq, true);
						if(pic != null)
						{
							DateTime dt = Helper.FramesToTime(pic.abs_picture_number, FramesPerSecond);
							string[] ratioInfo;
							if (Sequence0.sequence_extension_exist)
								ratioInfo = Mpeg12VideoConst.Mpeg2RatioInfo;
							else
								ratioInfo = Mpeg12VideoConst.Mpeg1RatioInfo;
							string displayText = String.Format("Video ratio: {0} -> {1}", ratioInfo[prevratio], ratioInfo[pactseq.aspect_ratio_information]);
							interestingStreamPoints[dt] = displayText;
							prevratio = pactseq.aspect_ratio_information;
						}
					}
				}
			} 
		}

		/// <summary>
		/// The returned writer carries the CutParameter that Cut and CloseCut read back.
		/// </summary>
		public override AVStreamWriter CreateWriter(string FileName)
		{
			return new Mpeg12StreamWriter(FileName, this);
		}

		/// <summary>
		/// Appends pictures start to end (display order) to w, which must come from CreateWriter.
		/// </summary>
		public override void Cut(AVStreamWriter w, int start, int end)
		{
			// Progress reporting goes to the writer's PI.
			pi = w.PI;
			Cut((Mpeg12StreamWriter)w, start, end, ((Mpeg12StreamWriter)w).cr);
		}

		/// <summary>
		/// Splits the range into parts. A leading run of pictures that does not start on an I-frame
		/// is re-encoded. The span from that I-frame to the last non-B picture is copied. Any
		/// pictures after that non-B picture are re-encoded.
		/// </summary>
		private void Cut(Mpeg12StreamWriter fs, int start, int end, CutParameter cr)
		{
			progress_percentage = 0;
			CreateIndex(usedFile);
			try
			{
				OpenSource(usedFile, false);
				// The result index is created once and then shared by every cut appended to the
				// same writer.
				if (cr.first_call && cr.resultIndex == null)
				{
					cr.resultIndex = new IndexContainer();
				}

				// Example: start=10 is a P-frame and picture 12 is the next I-frame. Pictures
				// 10..11 are encoded, and copying starts at picture 12.
				Picture p = VideoIndex.IndexList.PictureDecoderOrder(start);
				if (p.picture_coding_type != MpegFrameTypes.I_Frame)
				{
					int i = start+1;
					for(; VideoIndex.IndexList.PictureDecoderOrder(i).picture_coding_type != MpegFrameTypes.I_Frame;i++);
					EncodePart(start, i-1, cr, fs);
					p = VideoIndex.IndexList.PictureDecoderOrder(i);
				}

				// Two objects before the I-frame must be a Sequence. Otherwise the first sequence
				// header is copied in, so the output segment still starts with one.
				Mpeg12Object mpeg2cutleft = GetPrevMpeg12Object(p);
				mpeg2cutleft = GetPrevMpeg12Object(mpeg2cutleft);
				if (!(mpeg2cutleft is Sequence))
				{
					Mpeg12Object next = GetNextMpeg12Object(Sequence0);
					CopySegment(fs, Sequence0.adress, next.adress-1);
					if (cr.max_bitrate < Sequence0.bit_rate_value)
						cr.avg_bitrate = cr.max_bitrate = Sequence0.bit_rate_value;

					Sequence nseq = new Sequence();
					// The copy has just ended, so position minus copied length is where the header
					// was written.
					nseq.adress = fs.Position - (next.adress - Sequence0.adress);
					nseq.aspect_ratio_information = Sequence0.aspect_ratio_information;
					cr.resultIndex.IndexList.Add(nseq);
					// Moves from two objects before the I-frame to one before it, so copying
					// starts there.
					mpeg2cutleft = GetNextMpeg12Object(mpeg2cutleft);
				}
			
			
				Mpeg12Object mpeg2cutleft1 = mpeg2cutleft;
				// Steps back from end to the last non-B picture. For example, with end=20 and
				// pictures 20 and 19 being B-frames, posAbsolut becomes 18, the P-frame.
				p = VideoIndex.IndexList.PictureDecoderOrder(end);
				int posAbsolut = end;
				while (p.picture_coding_type == MpegFrameTypes.B_Frame)
				{
					p = VideoIndex.IndexList.PictureDecoderOrder(--posAbsolut);
				}
				Mpeg12Object mpegcutright = p;
				// The copy stops before the first object after that picture that is not a B-frame
				// picture, so the B-frames stored after it are included.
				do
				{
					mpegcutright = GetNextMpeg12Object(mpegcutright);

				} while( (mpegcutright is Picture) && ((Picture)mpegcutright).picture_coding_type == MpegFrameTypes.B_Frame );

				TransferMpegObjects(fs, mpeg2cutleft1, mpegcutright, cr);

				// With EOC each cut segment gets its own end code. The EOF variant is written
				// once, by CloseCut.
				if(cr.sequenceEndCode == SequenceEndAction.EOC)
				{
					SequenceEnd nseq = new SequenceEnd();
					nseq.adress = fs.Position;
					cr.resultIndex.IndexList.Add(nseq);
					fs.Write(sequenceEndCode, 0, sequenceEndCode.Length);
				}
				if(posAbsolut != end)
				{
					EncodePart(posAbsolut+1, end, cr, fs);
				}
			}
			finally
			{
				CloseSource();
			}
		}

		/// <summary>
		/// Closing work of a writer (Mpeg12StreamWriter.Close sets last_call): sequence-end code,
		/// picture reordering, bitrate and aspect-ratio rewriting.
		/// </summary>
		internal void CloseCut(Mpeg12StreamWriter fs, CutParameter cr)
		{
			// Does nothing until the writer's close sets last_call. A newAspectRatio of 0 keeps
			// the existing ratios.
			pi = fs.PI;
				if(cr.last_call)
				{
					if(cr.sequenceEndCode == SequenceEndAction.EOF)
					{
						SequenceEnd nseq = new SequenceEnd();
						nseq.adress = fs.Position;
						cr.resultIndex.IndexList.Add(nseq);
						fs.Write(sequenceEndCode, 0, sequenceEndCode.Length);
					}
					cr.resultIndex.IndexList.CreatePictureDecoderOrder();
					if(cr.recalcBitrate) 
						RecalcBitrate(fs, cr);
					switch(cr.firstSequence)
					{
						case FirstSequenceAction.maxBitrate:
							// Address 0 is the first sequence header of the output, which receives
							// the maximum or average bitrate.
							WriteBitrate(fs, 0, cr.max_bitrate);
							break;
						case FirstSequenceAction.avgBitrate:
							WriteBitrate(fs, 0, (int) cr.avg_bitrate);
							break;
					}
					if(cr.newAspectRatio != 0)
						WriteAspectRatio(fs, cr);
				}
		}

	
		/// <summary>
		/// Copies the objects from startObject up to, but not including, endObject into fs, and
		/// appends clones with their output addresses to the result index. breakIndex holds pending
		/// jumps: copying pauses at stopObject, the range copyStart..copyStopp is encoded, and
		/// reading resumes at restartObject. A copyStart of -1 means no range is encoded.
		/// currentGOPAvailable is true at the start and after each encoded part. While it holds,
		/// leading B-frames of an open GOP are dropped.
		/// </summary>
		private void TransferMpegObjects(Mpeg12StreamWriter fs, Mpeg12Object startObject, Mpeg12Object endObject, CutParameter cr)
		{
			int bufferSize = 1024*512;
			byte[] buf = new byte[bufferSize];
			bool currentGOPAvailable = true;
			short firstLeftABS = 0;
			bool encodeMode = false;
			System.Collections.Stack breakIndex = new System.Collections.Stack();

			DateiStream.Seek(startObject.adress, SeekOrigin.Begin);
			Mpeg12Object current_mpeg2 = startObject;
			Mpeg12Object next_mpeg2 = null;
			while (current_mpeg2 != endObject)
			{
				if (!ManageLoop())
					return;
				// Only the top break is checked, so nested breaks resolve innermost first.
				if (breakIndex.Count > 0)
				{
					BreakObject t = (BreakObject) breakIndex.Peek();
					if (t.stopObject != null && t.stopObject.adress == current_mpeg2.adress)
					{
						current_mpeg2 = t.restartObject;
						DateiStream.Seek(t.restartObject.adress, SeekOrigin.Begin);
						if (t.copyStart != -1)
						{
							EncodePart(t.copyStart, t.copyStopp, cr, fs);
							currentGOPAvailable = true;
						}
						breakIndex.Pop();
						// The restart may lie at or beyond the end of the range, and then copying
						// stops.
						if (current_mpeg2.adress >= endObject.adress)
							break;
					}
				}
				progress_percentage = (decimal) 100 * (current_mpeg2.adress-startObject.adress) / (decimal) (endObject.adress - startObject.adress);

				if (!encodeMode)
				{
					// In field mode next_mpeg2 stays the object after the first field, so it is
					// reused for the second field.
					next_mpeg2 = VideoIndex.IndexList.GetNextMpeg2Object(null, current_mpeg2, true);
				}
				Mpeg12Object newWritten = null;
				int dataLength;
				// A first field ends where its second field begins. Every other object ends at the
				// next indexed object.
				if (current_mpeg2 is Picture && ((Picture)current_mpeg2).second_field != null)
					dataLength = (int) (((Picture) current_mpeg2).second_field.adress - current_mpeg2.adress);
				else
					dataLength = (int) (next_mpeg2.adress - current_mpeg2.adress);
				if (dataLength > bufferSize)
				{
					bufferSize = dataLength;
					buf = new byte[bufferSize];
				}
				if (DateiStream.Read(buf, 0, dataLength) != dataLength)
				{
					throw new ApplicationException("CutError: TSF01");
				}
				// Parses the bytes just read, so the header values used below match the data about
				// to be written.
				current_mpeg2.Parse(buf, 0, dataLength);

				if (current_mpeg2 is Sequence)
				{
					BreakObject t = null;
					if (cr.createDVDCompilantStream)
					{
						t = CheckCompliance(current_mpeg2 as Sequence, startObject, endObject, cr, currentGOPAvailable);
						if (t != null)
						{
							breakIndex.Push(t);
						}
					}
					// A compliance break that stops at this sequence skips writing it. The next
					// pass jumps to the restart and encodes the range in between.
					if (t != null && t.stopObject == current_mpeg2)
						continue;
					Sequence p = (Sequence) current_mpeg2;
					newWritten = (Sequence) p.Clone();
					if (cr.max_bitrate < p.bit_rate_value)
						cr.max_bitrate = p.bit_rate_value;
					// Running mean: avg' = (b + n*avg)/(n+1). For example, avg 8000 over 2
					// sequences and a new 5000 give (5000+16000)/3 = 7000.
					cr.avg_bitrate = ((decimal) p.bit_rate_value + (decimal) cr.sequenceCount*cr.avg_bitrate) / (decimal) (cr.sequenceCount + 1);
					cr.sequenceCount++;
					// Rewrites the sde bytes in the buffered sequence. Without existing sde data,
					// cr.sde is appended at the end. Data of equal length is overwritten in place.
					// Data of a different length is removed by shifting the tail left, and the new
					// bytes are appended. Without cr.sde, the old data is only removed. Example:
					// 140 bytes with 12 sde bytes at offset 100 and a 10-byte replacement give 128
					// bytes, then 138.
					if(cr.modifySDE)
					{
						if(p.sde_adr == 0 && cr.sde != null)
						{
							((Sequence)newWritten).sde_adr = fs.Position + dataLength;
							cr.sde.CopyTo(buf, dataLength);
							dataLength += cr.sde.Length;
						}
						if(p.sde_adr != 0)
						{
							int sdea = (int)(p.sde_adr - p.adress);
							if (cr.sde != null)
							{
								if (cr.sde.Length == p.sde_data.Length)
								{
									cr.sde.CopyTo(buf, p.sde_adr - p.adress);
									((Sequence)newWritten).sde_adr = fs.Position + p.sde_adr - p.adress;
								}
								else
								{
									System.Array.Copy(buf, sdea + p.sde_data.Length, buf, sdea, dataLength - sdea - p.sde_data.Length);
									dataLength -= p.sde_data.Length;
									((Sequence)newWritten).sde_adr = fs.Position + dataLength;
									cr.sde.CopyTo(buf, dataLength);
									dataLength += cr.sde.Length;
								}
							}
							else
							{
								System.Array.Copy(buf, sdea + p.sde_data.Length, buf, sdea, dataLength - sdea - p.sde_data.Length);
								dataLength -= p.sde_data.Length;
								((Sequence)newWritten).sde_adr = 0;
							}
						}
					}
				}
				if (current_mpeg2 is SequenceEnd)
				{
					newWritten = (SequenceEnd)current_mpeg2.Clone();
				}
				if (current_mpeg2 is GOP)
				{
					newWritten = (GOP)current_mpeg2.Clone();
					byte[] gopTC = new byte[4];
					GOP gTmp = (GOP)current_mpeg2;
					
					// The GOP time code counts the pictures already written, so the output time
					// codes run on across cuts and encoded parts.
					TimeCode _tc = Helper.FrameToTimeCode(cr.pictures_written, FramesPerSecond);
					Picture tmp_pic = (Picture) VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), current_mpeg2, true);
					// A GOP whose first picture has temporal_reference 0 has no leading B-frames
					// to drop, so the flag is cleared.
					if (currentGOPAvailable && tmp_pic != null && tmp_pic.temporal_reference == 0)
					{
						currentGOPAvailable = false;
					}
					// Repacks the 25-bit time code after the 4-byte start code in bit order: drop
					// flag, 5 bits of hours, 6 of minutes, marker, 6 of seconds, 6 of pictures.
					// This is followed by closed_gop and broken_link. A GOP is marked closed when
					// its leading pictures are being dropped.
					gopTC[0] = (byte) ((_tc.drop_frame_flag?0x80:0) + ((_tc.hours & 0x1f) << 2) + ((_tc.minutes & 0x30) >> 4));
					gopTC[1] = (byte) (((_tc.minutes & 0xf) << 4) + ((_tc.marker_bit?1:0) << 3) + ((_tc.seconds & 0x38) >> 3));
					gopTC[2] = (byte) (((_tc.seconds & 0x7) << 5) + ((_tc.pictures & 0x3e) >> 1));
					gopTC[3] = (byte) (((_tc.pictures & 0x1) == 1?0x80:0) | (currentGOPAvailable || gTmp.closed_gop?0x40:0) | (gTmp.broken_link?0x20:0));
					gopTC.CopyTo(buf, 4);
				}
				if (current_mpeg2 is Picture)
				{
					Picture p = (Picture) current_mpeg2;
					newWritten = (Picture) current_mpeg2.Clone();
					
					if (!encodeMode)
					{
						// Open GOP at the start of copying: the I-frame has a nonzero temporal
						// reference, and the B-frames after it refer to pictures that were not
						// copied. A break skips them up to the next non-B object, without
						// encoding.
						if (currentGOPAvailable && firstLeftABS != 0 && p.picture_coding_type == MpegFrameTypes.B_Frame)
						{
							// search first I or P Frame
							Mpeg12Object t = current_mpeg2;
							do 
							{
								t = VideoIndex.IndexList.GetNextMpeg2Object(null, t, true);
							} while ( (t  is Picture) && ((Picture) t).picture_coding_type == MpegFrameTypes.B_Frame);
							BreakObject actBreak = new BreakObject();
							actBreak.stopObject = current_mpeg2;
							actBreak.restartObject = t;
							breakIndex.Push(actBreak);
							currentGOPAvailable = false;
							continue;
						}
						else
						{
							// Field pairs count once, because the second field is processed in
							// encodeMode.
							cr.pictures_written++;
							if (p.picture_coding_type == MpegFrameTypes.I_Frame)
							{
								if (currentGOPAvailable)
									firstLeftABS = p.temporal_reference;
								else
									firstLeftABS = 0;
							}
						}
					}
					// Renumbers pictures relative to the first kept I-frame. For example, with
					// firstLeftABS=2, the I-frame becomes 0 and a P-frame with 5 becomes 3. Bytes
					// 4 and 5 hold the 10-bit temporal_reference, the 3-bit coding type and the
					// top 3 bits of vbv_delay.
					if (firstLeftABS != 0) 
					{
						short neuTmp = (short) (p.temporal_reference - firstLeftABS);
						buf[4] = (byte) (neuTmp >> 2);
						buf[5] = (byte) (((neuTmp & 0x3) << 6) + (p.picture_coding_type << 3) + (p.vbv_delay >> 13));
						((Picture) newWritten).temporal_reference = neuTmp;
					}
				}
				if (newWritten == null)
				{
					throw new ApplicationException("CutError: TSF02");
				}
				newWritten.adress = fs.Position;
				// Second fields are not added as separate entries. They are linked to the
				// preceding picture below.
				if (!encodeMode)
				{
					cr.resultIndex.IndexList.Add(newWritten);
				}
				fs.Write(buf, 0, dataLength);
				if (current_mpeg2 is Picture && ((Picture) current_mpeg2).second_field != null)
				{
					encodeMode = true;
					current_mpeg2 = ((Picture) current_mpeg2).second_field;
				}
				else
				{
					if (encodeMode)
					{
						encodeMode = false;
						((Picture) cr.resultIndex.IndexList.LastObject).second_field = (Picture) newWritten;
					}
					current_mpeg2 = next_mpeg2;
				}
			}
			// Only a break that names a range to encode may still be open after the loop, and that
			// range is encoded here.
			if(breakIndex.Count > 0)
			{
				BreakObject actBreak = (BreakObject) breakIndex.Pop();
				if (actBreak.copyStart != -1)
				{
					EncodePart(actBreak.copyStart, actBreak.copyStopp, cr, fs);
				}
				else
				{
					throw new ApplicationException("CutError: TSF03");
				}
			}
			if(breakIndex.Count > 0)
			{
				throw new ApplicationException("CutError: TSF04");
			}
		}

		/// <returns>null when no reencoding is necessary</returns>
		private BreakObject CheckCompliance(Sequence currentSequence, Mpeg12Object startObject, Mpeg12Object endObject, CutParameter cutParam, bool closeNextGOP)
		{
			Picture tmpPic = null;
			int abs;
			if (!closeNextGOP)
				abs = 0;
			else
			{
				tmpPic = (Picture) VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), currentSequence, true);
				abs = tmpPic.temporal_reference;
			}
			if (currentSequence.BitrateKbps <= cutParam.complianceMaxBitrate && currentSequence.pictures_in_sequence - abs <= cutParam.complianceMaxFrames)
				return null;
			BreakObject result = new BreakObject();
			tmpPic = null;

			// Too many frames: finds the picture with temporal_reference
			// complianceMaxFrames+abs-1. For example, a limit of 30 with abs 2 gives 31. It steps
			// back over B-frames, and encoding starts at the picture after that one. A break
			// stopping at or past the end of the range is dropped.
			if (currentSequence.BitrateKbps <= cutParam.complianceMaxBitrate && currentSequence.pictures_in_sequence - abs > cutParam.complianceMaxFrames)
			{
				tmpPic = (Picture) VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), currentSequence, true);
				int realAbsoluteLimit = cutParam.complianceMaxFrames + abs - 1;
				while (tmpPic.temporal_reference != realAbsoluteLimit)
				{
					tmpPic = (Picture) VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), tmpPic, true);
				}
				while (tmpPic.picture_coding_type == MpegFrameTypes.B_Frame)
				{
					tmpPic = VideoIndex.IndexList.PictureDecoderOrder(tmpPic.abs_picture_number-1);
				}
				tmpPic = VideoIndex.IndexList.PictureDecoderOrder(tmpPic.abs_picture_number+1);
				result.copyStart = tmpPic.abs_picture_number;
				if (tmpPic.picture_coding_type == MpegFrameTypes.B_Frame)
				{
					tmpPic = (Picture) VideoIndex.IndexList.GetPrevMpeg2Object(typeof(Picture), tmpPic, true);
				}
				result.stopObject = tmpPic;
				if (result.stopObject.adress >= endObject.adress)
					return null;
			}
			else
			{
				// Bitrate too high: the whole sequence is encoded, starting from its first
				// picture. When leading pictures are kept, the start moves back by that picture's
				// temporal reference.
				result.stopObject = currentSequence;
				tmpPic = (Picture) VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), currentSequence, true);
				result.copyStart = tmpPic.abs_picture_number;
				if (!closeNextGOP)
					result.copyStart -= tmpPic.temporal_reference;
			}

			// Extends the encoded range over following sequences while they also exceed the
			// bitrate limit.
			do
			{
			} while (AddRightLimit(result, ref currentSequence, endObject, cutParam.complianceMaxBitrate));
			return result;
		}

		/// <summary>
		/// Sets the restart at the next Sequence, or at the SequenceEnd when none follows.
		/// copyStopp becomes the picture before that sequence's first picture, or the last non-B
		/// picture before the SequenceEnd. Both are clamped to endObject. Returns true when the
		/// restart is a sequence inside the range that is also over maxBitrate.
		/// </summary>
		private bool AddRightLimit(BreakObject result, ref Sequence currentSequence, Mpeg12Object endObject, decimal maxBitrate)
		{
			Mpeg12Object tempObject = VideoIndex.IndexList.GetNextMpeg2Object(typeof(Sequence), currentSequence, true);
			if (tempObject == null)
				tempObject = VideoIndex.IndexList.GetNextMpeg2Object(typeof(SequenceEnd), currentSequence, true);
			Picture tmpPic = null;
			if (tempObject is SequenceEnd)
			{
				tmpPic = (Picture) VideoIndex.IndexList.GetPrevMpeg2Object(typeof(Picture), tempObject, true);
				while (tmpPic.picture_coding_type == MpegFrameTypes.B_Frame)
				{
					tmpPic = (Picture) VideoIndex.IndexList.GetPrevMpeg2Object(typeof(Picture), tmpPic, true);
				}
			}
			else
			{
				tmpPic = (Picture) VideoIndex.IndexList.GetNextMpeg2Object(typeof(Picture), tempObject, true);
				tmpPic = VideoIndex.IndexList.PictureDecoderOrder(tmpPic.abs_picture_number-1);
			}
			result.restartObject = tempObject;
			result.copyStopp = tmpPic.abs_picture_number;
			if (result.restartObject.adress >= endObject.adress)
			{
				result.restartObject = endObject;
				tmpPic = (Picture) VideoIndex.IndexList.GetPrevMpeg2Object(typeof(Picture), result.restartObject, true);
				while (tmpPic.picture_coding_type == MpegFrameTypes.B_Frame)
				{
					tmpPic = (Picture) VideoIndex.IndexList.GetPrevMpeg2Object(typeof(Picture), tmpPic, true);
				}
				result.copyStopp = tmpPic.abs_picture_number;
			}
			// Makes sure the restart object is parsed, so its BitrateKbps is valid for the test
			// below.
			VideoIndex.IndexList.EnsureMpeg2Object(tempObject);
			currentSequence = tempObject as Sequence;
			return (currentSequence != null && currentSequence.adress < endObject.adress && currentSequence.BitrateKbps > maxBitrate);
		}

		/// <summary>
		/// Encodes pictures left..right to a temporary file and indexes it with a new instance. It
		/// then cuts all of that file's pictures into the same writer. For example, left=10 and
		/// right=11 give 2 frames, cut as 0..1. The nested cut gets a cloned CutParameter with
		/// final steps, bitrate rewriting and compliance checks turned off. Its counters are copied
		/// back afterwards, and the temporary file and its index cache are deleted.
		/// </summary>
		private void EncodePart(int left, int right, CutParameter cr, Mpeg12StreamWriter fs)
		{
			if (!ManageLoop())
				return;
			cr.videoEncoder.AddFrames(this, left, right, fs.PI);
			string tmpFileName = cr.videoEncoder.Encode();
			Mpeg12Video mv = new Mpeg12Video();
			mv.CreateIndex(tmpFileName, fs.PI);
			CutParameter newParam = (CutParameter)cr.Clone();
			newParam.last_call = false;
			newParam.firstSequence = FirstSequenceAction.leave;
			newParam.recalcBitrate = false;
			newParam.createDVDCompilantStream = false;
			mv.Cut(fs, 0, right-left, newParam);
			cr.max_bitrate = newParam.max_bitrate;
			cr.avg_bitrate = newParam.avg_bitrate;
			cr.sequenceCount = newParam.sequenceCount;
			cr.pictures_written = newParam.pictures_written;
			mv.Dispose();
			System.IO.File.Delete(tmpFileName);
			System.IO.File.Delete(tmpFileName + ".info");
		}

		/// <summary>
		/// An empty string means the picture can start a cut. It must be an I-frame directly after
		/// a GOP header, and, for MPEG-2, that GOP must directly follow a sequence header.
		/// </summary>
		public override string IsCutInPoint(int pos, decimal fps)
		{
			if (pos < 0 || pos >= VideoIndex.IndexList.PicturesCount) 
				return "Illegal picture number";
			Picture p = VideoIndex.IndexList.PictureDecoderOrder(pos);
			if (p.picture_coding_type != MpegFrameTypes.I_Frame) 
				return "No I-Frame";
			Mpeg12Object mpeg2 = GetPrevMpeg12Object(p);
			if (!(mpeg2 is GOP)) 
				return "No GOP in front of I-Frame";

			if (Sequence0.sequence_extension_exist)
			{
				mpeg2 = GetPrevMpeg12Object(mpeg2);
				if (!(mpeg2 is Sequence)) 
					return "No Sequence in front of I-Frame";
			}
			return String.Empty;
		}

		/// <summary>
		/// A cut can end on an I- or P-frame, so no trailing B-frame needs pictures after it.
		/// </summary>
		public override string IsCutOutPoint(int pos, decimal fps)
		{
			if (pos < 0 || pos >= VideoIndex.IndexList.PicturesCount) 
				return "Illegal picture number";
			Picture p = VideoIndex.IndexList.PictureDecoderOrder(pos);
			if (p.picture_coding_type != MpegFrameTypes.I_Frame && p.picture_coding_type != MpegFrameTypes.P_Frame) 
				return "No I- or P-Frame";
			return String.Empty;
		}

		public override int PicturesCount
		{
			get
			{
				return VideoIndex.IndexList.PicturesCount;
				
			}
		}

		public int CalculateNextFramePos(int actual_pos, FrameType ft)
		{
			return VideoIndex.IndexList.CalculateNextFramePos(actual_pos, ft);
		}

		public int CalculatePrevFramePos(int actual_pos, FrameType ft)
		{
			return VideoIndex.IndexList.CalculatePrevFramePos(actual_pos, ft);
		}

		public override Picture GetPicture(int index)
		{
			if (index <0 || index >= PicturesCount) return null;
			return VideoIndex.IndexList.PictureDecoderOrder(index);
		}

		/// <summary>
		/// Like GetPicture, but clamps index into the stream and returns the picture parsed.
		/// </summary>
		public Picture GetPictureSecure(int index)
		{
			Picture p = VideoIndex.IndexList.PictureDecoderOrder(Math.Max(0, Math.Min(index, PicturesCount - 1)));
			VideoIndex.IndexList.EnsureMpeg2Object(p);
			return p;
		}

		public void AddInterestingPoint(int frameNr, string text)
		{
			interestingStreamPoints[Helper.FramesToTime(frameNr, FramesPerSecond)] = text;
		}

		public Sequence Sequence0
		{
			get
			{
				return VideoIndex.IndexList.Sequence0;
			}
		}

		/// <summary>
		/// Before indexing, a default extension is returned. Afterwards, the lower-cased extension
		/// of the indexed file is returned.
		/// </summary>
		public override string StreamExtension
		{
			get
			{
				if (usedFile == "")
					return ".mpv";
				return System.IO.Path.GetExtension(usedFile).ToLower();
			}
		}

		/// <summary>
		/// Byte length from the start picture to the object following the end picture. The closing
		/// SequenceEnd supplies that object for the last picture.
		/// </summary>
		public override long CalculateLength(int start, int end)
		{
			Mpeg12Object p = VideoIndex.IndexList.PictureDecoderOrder(start);
			Mpeg12Object m = VideoIndex.IndexList.PictureDecoderOrder(end);
			m = GetNextMpeg12Object(m);
			return m.adress - p.adress;
		}
		
		public void EnsureExtendedData(Mpeg12Object m2o)
		{
			VideoIndex.IndexList.EnsureExtendedData(m2o);
		}
		
		#endregion

		#region Private functions RecalcBitrate-functions

		/// <summary>
		/// Rewrites bit_rate_value in the sequence header at adress. The 18-bit value fills bytes 8
		/// and 9 and the top two bits of byte 10, and the other six bits of byte 10 are kept.
		/// Example: 20000 puts 20000%4=0 in byte 10; 5000=0x1388 then gives byte 9 0x88 and byte 8
		/// 0x13.
		/// </summary>
		private void WriteBitrate(Mpeg12StreamWriter fs, long adress, int bitrate_value)
		{
			fs.Seek(adress, SeekOrigin.Begin);
			byte[] tmp = new byte[11];
			fs.Read(tmp, 0, 11);
			tmp[10] = (byte) ((byte) (tmp[10] & 0x3f));
			tmp[10] = (byte) ((byte) (tmp[10] | ((bitrate_value%4) << 6)));
			bitrate_value /= 4;
			tmp[9] = (byte) (bitrate_value);
			tmp[8] = (byte) (bitrate_value >> 8);
			fs.Seek(adress, SeekOrigin.Begin);
			fs.Write(tmp, 0, 11);
		}

		/// <summary>
		/// Sets aspect_ratio_information (high nibble of header byte 7) in every written sequence.
		/// </summary>
		private void WriteAspectRatio(Mpeg12StreamWriter fs, CutParameter cr)
		{
			byte[] tmp = new byte[1];
			for (Sequence p = cr.resultIndex.IndexList.FirstObject as Sequence; p != null; p = (Sequence) cr.resultIndex.IndexList.GetNextMpeg2Object(typeof(Sequence), p, true))
			{
				fs.Seek(p.adress + 7, SeekOrigin.Begin);
				fs.Read(tmp, 0, 1);
				// Keeps the low nibble (frame rate code). For example, 0x23 with ratio 3 becomes
				// 0x33.
				tmp[0] = (byte) ((tmp[0] & 0x0f) | (cr.newAspectRatio << 4));
				fs.Seek(p.adress + 7, SeekOrigin.Begin);
				fs.Write(tmp, 0, 1);
				p.aspect_ratio_information = cr.newAspectRatio;
			}
		}

		#endregion

		#region Public Methode Dispose
		public void Dispose()
		{
			// The index exists only after CreateIndex, so an unindexed instance closes nothing.
			if (VideoIndex != null) VideoIndex.IndexList.Close();
		}

		public override void RecalcBitrate()
		{
			VideoIndex.IndexList.RecalculateBitrate();
		}

		/// <summary>
		/// Recalculates the bitrates of the result index and counts its sequences for progress.
		/// Only when the first sequence has an extension does it write each bitrate back into the
		/// output and rebuild the maximum, the average and the count.
		/// </summary>
		private void RecalcBitrate(Mpeg12StreamWriter fs, CutParameter cr)
		{
			cr.resultIndex.IndexList.RecalculateBitrate();
			cr.max_bitrate = 0;
			cr.avg_bitrate = 0;
			cr.sequenceCount = 0;
			Sequence p = (Sequence) cr.resultIndex.IndexList.FirstObject;
			int i = 0;
			while (p != null)
			{
				p = (Sequence) cr.resultIndex.IndexList.GetNextMpeg2Object(typeof(Sequence), p, true);
				i++;
			}
			p = (Sequence) cr.resultIndex.IndexList.FirstObject;
			if (p != null && p.sequence_extension_exist && i > 0)
			{
				progress_description = StringResources.Resource.CurrentResource["REWRITING_BITRATE"];
				while (p != null)
				{
					progress_percentage = (decimal) 100*cr.sequenceCount/i;
					WriteBitrate(fs, p.adress, p.bit_rate_value);
					if (cr.max_bitrate < p.bit_rate_value)
						cr.max_bitrate = p.bit_rate_value;
					cr.avg_bitrate = ((decimal) p.bit_rate_value + (decimal) cr.sequenceCount*cr.avg_bitrate) / (decimal) (cr.sequenceCount + 1);
					cr.sequenceCount++;
					p = (Sequence) cr.resultIndex.IndexList.GetNextMpeg2Object(typeof(Sequence), p, true);
				}
			}
		}
		#endregion

		#region Scanning/Rescanning
		public bool ReScanNeeded
		{
			get
			{
				return VideoIndex.RescanNeeded;
			}
		}

		public bool ContainsGOPErrors
		{
			get
			{
				return !VideoIndex.IndexList.GOPStructureOk;
			}
		}

		public void ReScanIndex(ref decimal percentageComplete)
		{
			// Rebuilds the index, then clears the rescan flag and stamps the index version string.
			VideoIndex.IndexList.ReScanIndex(ref percentageComplete);
			VideoIndex.rescanNeeded = false;
			VideoIndex.Version = "1.61";
		}
		#endregion
	}

	#region Konstanten
	/// <summary>
	/// Start-code identifying bytes, extension IDs and lookup tables indexed by header codes from
	/// the MPEG video standard.
	/// </summary>
	public class Mpeg12VideoConst
	{
		public const byte PictureStartCode = 0x00;
		public const byte UserDataStartCode = 0xb2;
		public const byte SequenceStartCode = 0xb3;
		public const byte SequenceErrorCode = 0xb4;
		public const byte ExtensionStartCode = 0xb5;
		public const byte SequenceEndCode = 0xb7;
		public const byte GroupStartCode = 0xb8;
		public const byte SequenceExtensionID = 1;
		public const byte SequenceDisplayExtensionID = 2;
		public const byte PictureCodingExtensionID = 8;
		public static readonly string[] Mpeg2RatioInfo;
		public static readonly string[] Mpeg1RatioInfo;
		// Display width/height per aspect_ratio_information; -1 where the code fixes no display ratio.
		public static readonly decimal[] Mpeg2RatioValue = {-1, -1, 4/3M, 16/9M, 2.21M, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1};
		public static readonly decimal[] Mpeg1RatioValue = {-1, -1, -1, 16/9M, -1, -1, 16/9M, -1, 4/3M, -1, -1, -1, 4/3M, -1, -1, -1};
		public static readonly decimal[] MpegFrameRate;

		#region Class Constructor
		// static constructor
		static Mpeg12VideoConst()
		{
			// Display labels indexed by MPEG-2 aspect_ratio_information.
			Mpeg2RatioInfo = new string[] {"forbidden", 
											"1:1", 
											"4:3", 
											"16:9", 
											(221/100M).ToString("0.00")+":1", 
											"reserved", 
											"reserved", 
											"reserved",
											"reserved", 
											"reserved", 
											"reserved",
											"reserved", 
											"reserved", 
											"reserved",
											"reserved", 
											"reserved",
											"reserved"};
			// MPEG-1 pel aspect ratios as text, indexed by the same 4-bit code.
			Mpeg1RatioInfo = new string[] {"forbidden", 
											1.0M.ToString("0.0"), 
											0.6735M.ToString("0.0000"),
											0.7031M.ToString("0.0000"), 
											0.7615M.ToString("0.0000"), 
											0.8055M.ToString("0.0000"), 
											0.8437M.ToString("0.0000"), 
											0.8935M.ToString("0.0000"),
											0.9157M.ToString("0.0000"), 
											0.9815M.ToString("0.0000"), 
											1.0255M.ToString("0.0000"), 
											1.0695M.ToString("0.0000"), 
											1.095M.ToString("0.000"), 
											1.1575M.ToString("0.0000"), 
											1.2051M.ToString("0.0000"), 
											"reserved"};

			// Frames per second indexed by frame_rate_code. For example, code 4 gives 30000/1001,
			// about 29.97. Codes 0 and 9 to 15 map to 1.
			MpegFrameRate = new decimal[] {1,		// invalid frame rate
												24000M / 1001M,
												24, 25, 30000M / 1001M,
												30, 50,
												60000M / 1001M,
												60, 1,	// for future versions
												1, 1, 1,
												1, 1, 1};
		}

		#endregion
	}
	#endregion
}
