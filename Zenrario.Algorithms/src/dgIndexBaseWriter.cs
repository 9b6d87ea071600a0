/*
 * Writes DGIndex project files. The header is built from the first sequence that is paired with a
 * GOP; then comes one line per I-frame, with flags, an address and a flag byte for each picture up
 * to the next I-frame, and then a fixed footer. Subclasses supply the version number, the file
 * name layout and, in V13, the frame-rate text. The aspect ratio text comes from an MPEG-1 or an
 * MPEG-2 table, chosen by whether the sequence has a sequence extension.
 */
using System;
using Zenrario.AVStreams;
using System.Collections;

namespace Zenrario.Algorithms
{
	public abstract class dgIndexBaseWriter : d2vBaseWriter
	{
		public dgIndexBaseWriter(string filename) : base(filename)
		{
		}

		protected override void WriteHeader(string videoFileName, Sequence startSequence, IndexContainer videoIndex, System.Drawing.Size picSize)
		{
			if(IsOK)
			{
				Hashtable ht = ReadConfig("dgIndex");
				contentWriter.Write("DGIndexProjectFile");
				contentWriter.WriteLine(Version);
				WriteFileName(videoFileName);
				contentWriter.WriteLine();
				contentWriter.WriteLine("Stream_Type=0");
				// MPEG_Type is 2 when the sequence carries a sequence extension, otherwise 1.
				contentWriter.WriteLine("MPEG_Type={0}", startSequence.sequence_extension_exist ? 2:1);
				contentWriter.WriteLine("iDCT_Algorithm={0}", ht["iDCT_Algorithm"]);
				contentWriter.WriteLine("YUVRGB_Scale={0}", ht["YUVRGB_Scale"]);
				contentWriter.WriteLine("Luminance_Filter={0}", ht["Luminance"]);
				contentWriter.WriteLine("Clipping=0,0,0,0");
				contentWriter.WriteLine("Aspect_Ratio={0}", AspectRatio(startSequence.sequence_extension_exist, startSequence.aspect_ratio_information));
				contentWriter.WriteLine("Picture_Size={0}x{1}", picSize.Width, picSize.Height);
				contentWriter.WriteLine("Field_Operation=0");
				contentWriter.WriteLine("Frame_Rate={0}", FrameRate(startSequence.frame_rate_code));

				// Runs from the start sequence to 4 bytes past the last indexed object, in
				// 2048-byte units: a sequence at 0 and a last object at 10240000 give 5000,
				// written as 1388.
				long adress = 4 + videoIndex.IndexList[videoIndex.IndexList.Count - 1].adress - ((Mpeg12Object)startSequence).adress;

				contentWriter.WriteLine("Location=0,0,0,{0:X}", adress / 2048);
			
				headerWritten = true;
			}
		}

		protected override void WriteFooter()
		{
			if(IsOK)
			{
				contentWriter.WriteLine(" ff");
				contentWriter.WriteLine();
				contentWriter.WriteLine("FINISHED  0.00% FILM");
			}
		}
		
		protected abstract string Version { get; }		// Hinweis: Jede Ableitung dieser abstrakten Klasse muß diese Property überschreiben
		protected abstract void WriteFileName(string filename);

		// Mpeg1
		string[] mpeg1Ratio = 
			new string[]{"", // forbidden
							"1:1",
							"0.6735",
							"16:9,625",
							"0.7615",
							"0.8055",
							"16:9,525",
							"0.8935",
							"4:3,625",
							"0.9815",
							"1.0255",
							"1.0695",
							"4:3,525",
							"1.1575",
							"1.2051", 
							""};	// forbidden

		// Mpeg2
		string[] mpeg2Ratio =
			new string[]{"", // forbidden
							"1:1",
							"4:3",
							"16:9",
							"2.21:1",
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							"", // forbidden
							""}; // forbidden

		/// <summary>
		/// Walks the index once and tracks the latest sequence and GOP. Nothing is written until
		/// both have been seen, and the header is written only once, from that first pair. first is
		/// reset at each new sequence, so the first I-frame after a sequence header is treated
		/// differently.
		/// </summary>
		public override void WriteContent(IndexContainer videoIndex, string videoFileName)
		{
			Sequence actualSequence = null;
			GOP actualGop = null;
			bool first = false;

			if(IsOK)
			{
				for(int i = 0;i < videoIndex.IndexList.Count;i++)
				{
					if(videoIndex.IndexList[i] is Sequence) 
					{
						actualSequence = videoIndex.IndexList[i] as Sequence; 
						first = false;
					}
						
					if(videoIndex.IndexList[i] is GOP) actualGop = videoIndex.IndexList[i] as GOP;

					if(actualSequence != null && actualGop != null)
					{
						if(!headerWritten)
							WriteHeader(videoFileName, actualSequence, 
								videoIndex, new System.Drawing.Size((int)actualSequence.horizontal_size_value, (int)actualSequence.vertical_size_value));

						// Eintrag schreiben
						if(videoIndex.IndexList[i] is Picture && ((Picture)videoIndex.IndexList[i]).picture_coding_type == MpegFrameTypes.I_Frame)
						{
							Picture p = videoIndex.IndexList[i] as Picture;
							contentWriter.WriteLine();
							// 0x800 is always set, 0x100 marks the first I-frame after a sequence
							// header, 0x200 a progressive sequence and 0x400 a closed GOP; all
							// four together print as f00.
							int prog_frame = 2048;
							prog_frame |= first ? 0 : 0x100;
							prog_frame |= actualSequence.progressive_sequence ? 0x200 : 0;
							prog_frame |= actualGop.closed_gop ? 0x400 : 0;
							contentWriter.Write("{0:x} ", prog_frame);
							contentWriter.Write("{0} ", actualSequence.matrix_coefficients);
							contentWriter.Write("0 ");		// noch nicht eindeutig entschlüsselt
							// The first I-frame after a sequence header gets the sequence's
							// address, later I-frames their own.
							if(!first)
							{
								contentWriter.Write("{0} ", actualSequence.adress);
								first = true;
							}
							else
								contentWriter.Write("{0} ", p.adress);

							contentWriter.Write("0 0");		// noch nicht entschlüsselt

							int tempRef = p.temporal_reference;
							// Pictures are then read in decoding order, starting at this I-frame's
							// absolute number minus its temporal reference, clamped at 0.
							int absStart = p.abs_picture_number - tempRef;
							if(absStart < 0 ) absStart = 0;
							
							int frames = 0;
							do
							{
								p = videoIndex.IndexList.PictureDecoderOrder(absStart + frames);
								// Bit 0 is repeat_first_field, bit 1 top_field_first, bit 4 upward
								// the picture coding type, 0x40 a progressive frame, and 0x80 is
								// set when the temporal reference is not below the I-frame's.
								int vf = 0;
								vf |= p.repeat_first_field ? 1 : 0;
								vf |= p.top_field_first ? 2 : 0;
								vf |= p.picture_coding_type << 4; 
								vf |= p.progressive_frame ? 0x40 : 0;
								vf |= p.temporal_reference < tempRef ? 0x00 : 0x80;
								contentWriter.Write(" {0:x}", vf);
								frames++;
								// i advances through the index entries together with frames, so
								// the run ends at the next I-frame or at the first entry that is
								// not a picture.
								i++;
							} while(i < videoIndex.IndexList.Count && videoIndex.IndexList[i] is Picture && ((Picture)(videoIndex.IndexList[i])).picture_coding_type != MpegFrameTypes.I_Frame);
							// Steps back so the for loop's increment lands on the entry that ended
							// the run, which can be the next I-frame or a new sequence or GOP.
							i--;
						}					
					}
				}
			}

			// Runs even when nothing was written; WriteFooter checks IsOK itself.
			WriteFooter();

			contentWritten = true;
		}

		/// <summary>
		/// ratio must lie in 0-15; forbidden codes give empty text.
		/// </summary>
		protected virtual string AspectRatio(bool isMpeg2, int ratio)
		{
			if(isMpeg2)
				return mpeg2Ratio[ratio];
			else
				return mpeg1Ratio[ratio];
		}
	}
}
