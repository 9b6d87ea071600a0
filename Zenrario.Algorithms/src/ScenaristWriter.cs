/*
 * Writes one time string with picture number per chapter, like the Maestro list but with no header
 * lines.
 */
using Zenrario.AVStreams;
using Zenrario.Common;

namespace Zenrario.Algorithms
{
	public class ScenaristWriter : ChapterListWriter
	{
		public ScenaristWriter(string filename) : base(filename)
		{	
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			contentWriter.WriteLine(Zenrario.Common.Helper.FramesToTimeStringPictureNumber(frameNr, fps));
		}
				
	}
}
