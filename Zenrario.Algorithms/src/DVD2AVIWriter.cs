/*
 * Writes a DVD2AVI project file for an indexed MPEG video. The header holds the source file name,
 * settings from the DVD2AVI style in the config file, the frame rate and an end location; after it
 * comes one line per GOP and a fixed footer. Locations and GOP addresses are byte addresses in
 * 2048-byte units, written in hexadecimal. WriteContent runs header, GOP lines and footer in that
 * order, and only then marks the content written, so Close keeps the file.
 */
using Zenrario.AVStreams;
using System.Collections;

namespace Zenrario.Algorithms
{
	public class DVD2AVIWriter : d2vBaseWriter
	{
		public DVD2AVIWriter(string filename) : base(filename)
		{
		}

		protected override void WriteHeader(string videoFileName, Sequence startSequence, IndexContainer videoIndex, System.Drawing.Size picSize)
		{
			contentWriter.WriteLine("DVD2AVIProjectFile");
			contentWriter.WriteLine("1");
			// The file name is preceded by its character count.
			contentWriter.WriteLine("{0} {1}", videoFileName.Length, videoFileName);
			contentWriter.WriteLine("");
			Hashtable ht = ReadConfig("DVD2AVI");
			
			contentWriter.WriteLine("Stream_Type=0,0,0");
			contentWriter.WriteLine("iDCT_Algorithm={0}", ht["iDCT_Algorithm"]);
			contentWriter.WriteLine("YUVRGB_Scale={0}", ht["YUVRGB_Scale"]);
			contentWriter.WriteLine("Luminance={0}", ht["Luminance"]);
			contentWriter.WriteLine("Picture_Size={0}", ht["Picture_Size"]);
			contentWriter.WriteLine("Field_Operation={0}", ht["Field_Operation"]);
			contentWriter.WriteLine("Frame_Rate={0}", FrameRate(startSequence.frame_rate_code));

			// The offset runs 4 bytes past the sequence end code that follows the start sequence,
			// or, when the stream has none, past the last indexed object as dgIndexBaseWriter takes it.
			Mpeg12Object end = videoIndex.IndexList.GetNextMpeg2Object(typeof(SequenceEnd), startSequence, true);
			long adress = 4 + (end != null ? end : videoIndex.IndexList[videoIndex.IndexList.Count - 1]).adress;

			// Example: an address of 10240004 gives 10240004/2048=5000, written as 1388.
			contentWriter.WriteLine("Location=0,0,0,{0:X}", adress / 2048);
			
			headerWritten = true;
		}

		protected override void WriteFooter()
		{
			contentWriter.WriteLine(" 2 2 9");
			contentWriter.WriteLine("");
			contentWriter.WriteLine("FINISHED");
		}
		
		public override void WriteContent(IndexContainer videoIndex, string videoFileName)
		{
			Mpeg12Object firstObject = videoIndex.IndexList.FirstObject;
			Sequence startSequence = firstObject as Sequence;

			// schauen, ob im Video schon eine Sequence-Start vorhanden ist (im oberen Teil vorher)
			if(startSequence == null)
				startSequence = (Sequence)videoIndex.IndexList.GetNextMpeg2Object(typeof(Sequence), firstObject, true);

			if(IsOK)
				WriteHeader(videoFileName, startSequence, videoIndex, new System.Drawing.Size(0,0));

			if(IsOK)
			{
				GOP gop = (GOP)videoIndex.IndexList.GetNextMpeg2Object(typeof(GOP), startSequence, true);
				while(gop != null)
				{
					contentWriter.WriteLine("");
					contentWriter.Write("7 0 {0:X}", gop.adress / 2048);
					for(int i = 0;i < gop.pictures_in_gop;i++)
						contentWriter.Write(" 2");
					gop = (GOP)videoIndex.IndexList.GetNextMpeg2Object(typeof(GOP), gop, true);
				}

				WriteFooter();

				contentWritten = true;
			}
		}
	}
}
