using System;
using System.IO;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Byte source with a read position for the start-code parsers. Reading past the end throws
	/// EndOfStreamException; seeking past it is allowed and makes IsEOF true.
	/// </summary>
	public abstract class InputBuffer
	{
		protected long pos;

		public long Position
		{
			get { return pos; }
		}

		public abstract long Length
		{
			get;
		}

		public bool IsEOF
		{
			get { return pos >= Length; }
		}

		/// <summary>
		/// Byte at Position+offset, without moving.
		/// </summary>
		public abstract int Peek(int offset);

		public void SeekAbsolute(long position)
		{
			pos = position;
		}

		public void SeekRelative(long count)
		{
			pos += count;
		}

		public int ReadByte()
		{
			int b = Peek(0);
			pos++;
			return b;
		}

		/// <summary>
		/// Reads count bytes into data[0..count-1].
		/// </summary>
		public void Read(byte[] data, int count)
		{
			for (int i = 0; i < count; i++)
				data[i] = (byte)Peek(i);
			pos += count;
		}
	}

	/// <summary>
	/// InputBuffer over a file, read in blocks.
	/// </summary>
	public class FileBuffer : InputBuffer
	{
		private FileStream fs;
		private byte[] block = new byte[65536];
		private long blockStart;
		private int blockLength;
		private long length;

		public void Open(string fileName)
		{
			fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
			length = fs.Length;
			pos = blockStart = blockLength = 0;
		}

		public void Close()
		{
			if (fs != null)
			{
				fs.Close();
				fs = null;
			}
		}

		public override long Length
		{
			get { return length; }
		}

		public override int Peek(int offset)
		{
			long p = pos + offset;
			if (p < blockStart || p >= blockStart + blockLength)
			{
				if (p < 0 || p >= length)
					throw new EndOfStreamException();
				// A few bytes before p stay in the block for short backward seeks.
				blockStart = Math.Max(0, p - 16);
				fs.Seek(blockStart, SeekOrigin.Begin);
				blockLength = fs.Read(block, 0, block.Length);
			}
			return block[p - blockStart];
		}
	}

	/// <summary>
	/// InputBuffer over data already read: data[i] lies at file address baseAdr+i, and
	/// data[upperBound] is the first byte past the end.
	/// </summary>
	public class ArrayBuffer : InputBuffer
	{
		private byte[] data;
		private long baseAdr;
		private int upperBound;

		public ArrayBuffer(byte[] data, long baseAdr, int offset, int upperBound)
		{
			this.data = data;
			this.baseAdr = baseAdr;
			this.upperBound = upperBound;
			pos = baseAdr + offset;
		}

		public override long Length
		{
			get { return baseAdr + upperBound; }
		}

		public override int Peek(int offset)
		{
			long i = pos - baseAdr + offset;
			if (i < 0 || i >= upperBound)
				throw new EndOfStreamException();
			return data[i];
		}
	}
}
