/*
 * Base for chapter list writers. It opens an ASCII text file, writes an optional header, one line
 * per chapter computed from a cut list, and an optional footer; subclasses supply only the line
 * formats. Close deletes the file unless WriteContent has finished, so an abandoned writer leaves
 * nothing on disk.
 */
using System;
using System.IO;
using Zenrario.AVStreams;
using Zenrario.Common;

namespace Zenrario.Algorithms
{
	public abstract class ChapterListWriter : IDisposable
	{
		protected StreamWriter contentWriter;
		protected bool contentWritten = false;
		protected string fileName;

		public ChapterListWriter(string filename)
		{
			try
			{
				fileName = filename;
				contentWriter = new StreamWriter(filename, false, System.Text.Encoding.ASCII);
			}
			catch 
			{
				// A failed open leaves contentWriter null and clears headerWritten, so IsOK
				// reports false.
				headerWritten = false;
			}
			
		}

		public virtual void Close()
		{
			if(contentWriter != null)
				contentWriter.Close();
			
			if(!contentWritten && File.Exists(fileName))
				File.Delete(fileName);
		}

		public bool IsOK
		{ 
			get { return contentWriter != null && contentWriter.BaseStream.CanWrite && headerWritten; } 
		}

		protected virtual void WriteHeader()
		{

		}

		protected abstract void WriteChapter(int frameNr, decimal fps);

		protected virtual void WriteFooter()
		{

		}

		protected bool headerWritten = true;

		/// <summary>
		/// cuts must not be empty, because the frame rate comes from the first cut. Marks are
		/// mapped onto the output: a cut 100-199 with marks 100 and 150 gives output frames 0
		/// (already written) and 50, and the next cut starts at output frame 100.
		/// </summary>
		public void WriteContent(BaseCutList cuts)
		{
			WriteHeader();

			decimal fps = cuts[0].VideoStream.FramesPerSecond;
			
			int pirFrameCounter = 0;
			WriteChapter(pirFrameCounter, fps);

			foreach(CutPoint cut in cuts)
			{
				int[] chaps = cut.ChapterItems;
				foreach(int chap in chaps)
				{
					int frame = pirFrameCounter + chap - cut.StartFrame;
					// Frame 0 is written once before the loop, so a mark that lands on output
					// frame 0 is skipped here.
					if(frame != 0) WriteChapter(frame, fps);
				}
				pirFrameCounter += cut.EndFrame - cut.StartFrame + 1;
			}
			contentWritten = true;

			WriteFooter();
		}

		#region IDisposable-Member

		public void Dispose()
		{
			Close();
		}

		#endregion
	}
}
