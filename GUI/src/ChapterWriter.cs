/*
 * Writes a cut list's chapter points to a text file in one of several chapter-list formats. The
 * base class opens the file, and WriteContent calls WriteHeader, then WriteChapter once for frame
 * 0 and once for each chapter mark, then WriteFooter; each subclass supplies the line format for
 * its target tool. Frame numbers are turned from source positions into positions in the joined
 * output. If WriteContent never finishes, Close deletes the file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AVStreams;

namespace GUI
{
	public abstract class ChapterListWriter : IDisposable
	{ 
		protected StreamWriter contentWriter = null;
		protected string fileName = null;

		public ChapterListWriter(string filename)
		{
			try
			{
				fileName = filename;
				// The file is created or overwritten, never appended to.
				contentWriter = new StreamWriter(filename, false, Encoding.ASCII);			
			}
			catch
			{
				// Field initializers run before this body, so clearing the flag here makes IsOK
				// report false after a failed open.
				headerWritten = false;
			}
		}

		public virtual void Close()
		{
			if (contentWriter != null)
				contentWriter.Close();

			// Removes an empty or partial file when WriteContent did not reach its end.
			if (!contentWritten && File.Exists(fileName))
				File.Delete(fileName);		
		}

		public bool IsOK 
		{ 
			get
			{
				return	contentWriter != null && contentWriter.BaseStream.CanWrite && headerWritten;
			} 
		}

		protected virtual void WriteHeader()
		{		
		}

		protected virtual void WriteFooter()
		{
		}

		abstract protected void WriteChapter(int frameNr, decimal fps);

		protected bool headerWritten = true;
		protected bool contentWritten = false;

		public void WriteContent(CutList cuts)
		{
			WriteHeader();

			// All chapters use the first cut's frame rate, so an empty cut list throws here.
			decimal fps = cuts[0].VideoStream.FramesPerSecond;

			int currAbsoluteFrame = 0;
			WriteChapter(currAbsoluteFrame, fps);

			foreach(CutPoint cut in cuts)
			{
				int[] cp = cut.ChapterItems;

				foreach(int frame in cp)
				{
					// A chapter at source frame 300 in a cut starting at 100 maps to output frame
					// 200; when the first cut ends at 500, the next cut's chapters start from 400.
					// An output position of 0 is skipped because frame 0 was already written.
					if (currAbsoluteFrame+frame-cut.StartFrame != 0)
						WriteChapter(currAbsoluteFrame+frame-cut.StartFrame, fps);
				}

				currAbsoluteFrame += cut.EndFrame - cut.StartFrame;
			}

			contentWritten = true;

			WriteFooter();
		}

		public void Dispose()
		{
			Close();
		}
	}
	
	
	public class IfoEditCelltimesWriter: ChapterListWriter
	{
		public IfoEditCelltimesWriter(string filename): base(filename)
		{
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			// This format omits the opening chapter at frame 0.
			if (frameNr!=0)
				contentWriter.WriteLine(frameNr);
		}
	}


	public class MaestroCHPWriter: ChapterListWriter
	{		
		public MaestroCHPWriter(string filename): base(filename)
		{
		}

		protected override void WriteHeader()
		{		
			contentWriter.WriteLine("$Spruce_IFrame_List");
			contentWriter.WriteLine("");
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			contentWriter.WriteLine(AVStreams.Helper.FramesToTimeStringPictureNumber(frameNr, fps));
		}
	}

	public class ScenaristWriter: ChapterListWriter
	{		
		public ScenaristWriter(string filename): base(filename)
		{
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			contentWriter.WriteLine(AVStreams.Helper.FramesToTimeStringPictureNumber(frameNr, fps));
		}
	}


	public class CCEChapterWriter: ChapterListWriter
	{
		public CCEChapterWriter(string filename): base(filename)
		{
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{
			// Writes the raw frame number rather than a timecode.
			contentWriter.WriteLine(String.Format("chapter={0}:", frameNr));
		}
	}

	public class DVDAuthorChapterWriter: ChapterListWriter
	{
		public DVDAuthorChapterWriter(string filename): base(filename)
		{
		}

		protected override void WriteChapter(int frameNr, decimal fps)
		{		
			StringBuilder sb = new StringBuilder(AVStreams.Helper.FramesToTimeStringPictureNumber(frameNr, fps));
			if (sb.Length>=3)
			{
				// replace last ":" with "."
				sb[sb.Length-3] = '.';
			}
			contentWriter.WriteLine(sb.ToString());
		}
	}
}
