/*
 * Writes one timestamp per chapter line, as hours, minutes, seconds and milliseconds computed from
 * the output frame number and frame rate.
 */
using Zenrario.Common;
using Zenrario.AVStreams;

namespace Zenrario.Algorithms
{
	public class DVDAuthorChapterWriter : ChapterListWriter
	{
		public DVDAuthorChapterWriter(string filename) : base(filename)
		{
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			contentWriter.WriteLine(Helper.FramesToTime(frameNr, fps).ToString("HH:mm:ss.fff"));
		}
	}
}
