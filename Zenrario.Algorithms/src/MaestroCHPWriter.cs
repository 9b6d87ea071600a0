/*
 * Writes a chapter list that opens with a $Spruce_IFrame_List line and a blank line, followed by
 * one time string with picture number per chapter from the shared Helper.
 */
using Zenrario.AVStreams;
using Zenrario.Common;

namespace Zenrario.Algorithms
{
	public class MaestroCHPWriter : ChapterListWriter
	{
		public MaestroCHPWriter(string filename) : base(filename)
		{
		}

		protected override void WriteHeader()
		{
			contentWriter.WriteLine("$Spruce_IFrame_List");
			contentWriter.WriteLine("");
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			contentWriter.WriteLine(Helper.FramesToTimeStringPictureNumber(frameNr, fps));
		}
	}
}
