/*
 * Wraps a FileStream that creates or truncates one output file and opens it without sharing,
 * forwarding seeks, reads and writes through overridable members and exposing the raw stream.
 */
using System;
using System.IO;

namespace Zenrario.AVStreams 
{
	public abstract class AVStreamWriter
	{
		private FileStream fs;
	    private IProcessInformation pi;

        public AVStreamWriter(string filename)
		{
			fs = File.Open(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
		}

		public bool IsOpen
		{
			get { return fs != null; }
		}

		public long Position
		{
			get { return fs.Position; }
		}

		public long Length
		{
			get { return fs.Length; }
		}

		public virtual long Seek(long offset, SeekOrigin origin)
		{
			return fs.Seek(offset, origin);
		}

		public virtual int Read(byte[] array, int offset, int count)
		{
			return fs.Read(array, offset, count);
		}

		public virtual long Write(byte[] array, int offset, int count)
		{
			// Returns the offset where this chunk starts: for example, writing 10 bytes at
			// position 100 returns 100 and leaves the position at 110.
			long result = fs.Position;
			fs.Write(array, offset, count);
			return result;
		}

		public Stream BaseStream
		{
			get { return fs; }
		}

		public virtual void Close()
		{
			if (IsOpen)
			{
				fs.Close();
				// Clearing the stream reference makes a second Close or Dispose do nothing.
				fs = null;
			}
		}

		public virtual void Dispose()
		{
			this.Close();
		}


	    public IProcessInformation PI
	    {
	        get { return pi; }
	        set { pi = value; }
	    }
	}

	public class AudioStreamWriter : AVStreamWriter, IDisposable
	{
		public AudioStreamWriter(string filename)
		: base (filename)
		{
		}
	
	}
}
