/*
 * Writes each chapter's output frame number as a line of the form chapter=N:, within the shared
 * chapter-writing loop.
 */
using Zenrario.AVStreams;

namespace Zenrario.Algorithms
{
	public class CCEChapterWriter : ChapterListWriter
	{
		public CCEChapterWriter(string filename) : base(filename)
		{
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			contentWriter.WriteLine("chapter={0}:", frameNr);
		}
	}
}
