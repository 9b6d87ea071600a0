/*
 * Writes chapters as CHAPTERnn= and CHAPTERnnNAME= line pairs, numbered from 1 in the order the
 * base loop hands them over.
 */
namespace Zenrario.Algorithms
{
	public class OGGChapterWriter : ChapterListWriter
	{
		private int chapterNr;

		public OGGChapterWriter(string filename) : base(filename)
		{
			this.chapterNr = 1;
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
 			// For the first chapter at frame 0 this gives CHAPTER01=00:00:00.000 and then
 			// CHAPTER01NAME=Chapter 1; only the first line pads the number to two digits.
 			this.contentWriter.WriteLine("CHAPTER{0:d2}={1}", chapterNr, Zenrario.Common.Helper.FramesToTime(frameNr, fps).ToString("HH:mm:ss.fff"));
			this.contentWriter.WriteLine("CHAPTER{0:d2}NAME=Chapter {0}", chapterNr);
			this.chapterNr++;
		}
	}
}
