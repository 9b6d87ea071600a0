/*
 * Writes each chapter's output frame number on its own line, leaving out the mark at frame 0 that
 * every list starts with.
 */
using Zenrario.AVStreams;

namespace Zenrario.Algorithms
{
	public class IfoEditCelltimesWriter : ChapterListWriter
	{
		public IfoEditCelltimesWriter(string filename) : base(filename) {}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			if(frameNr != 0)
				contentWriter.WriteLine(frameNr);
		}
	}
}
