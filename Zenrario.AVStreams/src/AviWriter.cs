using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// Stream header fields of an AVI video stream (the 'strh' chunk).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct AVISTREAMINFO
	{
		public uint fccType;
		public uint fccHandler;
		public uint dwScale;
		public uint dwRate;
		public uint dwSuggestedBufferSize;
		public uint dwQuality;
		public uint rect_right;
		public uint rect_bottom;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
		public byte[] szName;
	}

	/// <summary>
	/// Picture format of an AVI video stream (the 'strf' chunk), 40 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BITMAPINFOHEADER
	{
		public uint biSize;
		public int biWidth;
		public int biHeight;
		public short biPlanes;
		public short biBitCount;
		public uint biCompression;
		public uint biSizeImage;
		public int biXPelsPerMeter;
		public int biYPelsPerMeter;
		public uint biClrUsed;
		public uint biClrImportant;
	}

	/// <summary>
	/// Writes one uncompressed video stream into a RIFF AVI file (hdrl, movi, idx1). The subclasses set
	/// the image size and stream format; the header is rewritten with the frame count on Close.
	/// </summary>
	public abstract class AviWriter
	{
		protected uint imageSize;
		protected uint strideSize;
		protected bool flipImage;
		protected uint fccType = 0x73646976; // 'vids'

		private BinaryWriter bw;
		private AVISTREAMINFO streamInfo;
		private BITMAPINFOHEADER format;
		private ArrayList frameOffsets = new ArrayList();
		private const int MoviStart = 224; // 12 RIFF + 200 hdrl list + 12 movi list header

		/// <summary>
		/// Creates a YV12 writer when yv12 is set, else a bottom-up RGB24 writer.
		/// </summary>
		public static AviWriter Create(string fileName, decimal frameRate, int width, int height, bool yv12)
		{
			if (yv12)
				return new AviWriterYV12(fileName, frameRate, width, height);
			return new AviWriterRGB24(fileName, frameRate, width, height);
		}

		protected void InitializeStream(string fileName)
		{
			bw = new BinaryWriter(File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.None));
		}

		protected void WriteStreamInfo(ref AVISTREAMINFO asi)
		{
			streamInfo = asi;
		}

		protected void WritePictureFormat(ref BITMAPINFOHEADER bmih)
		{
			format = bmih;
			WriteHeader();
		}

		/// <summary>
		/// Appends one frame of imageSize bytes; with flipImage the rows of strideSize bytes are stored
		/// in reverse order.
		/// </summary>
		public void AddFrame(byte[] frame)
		{
			frameOffsets.Add((uint)(bw.BaseStream.Position - MoviStart + 4));
			WriteFourCC("00db");
			bw.Write(imageSize);
			if (flipImage)
				for (long row = imageSize - strideSize; row >= 0; row -= strideSize)
					bw.Write(frame, (int)row, (int)strideSize);
			else
				bw.Write(frame, 0, (int)imageSize);
			if ((imageSize & 1) != 0)
				bw.Write((byte)0);
		}

		/// <summary>
		/// Writes the index, then the header again with the frame count and the chunk sizes.
		/// </summary>
		public void Close()
		{
			if (bw == null)
				return;
			long moviEnd = bw.BaseStream.Position;
			WriteFourCC("idx1");
			bw.Write(frameOffsets.Count * 16);
			foreach (uint offset in frameOffsets)
			{
				WriteFourCC("00db");
				bw.Write(0x10); // AVIIF_KEYFRAME
				bw.Write(offset);
				bw.Write(imageSize);
			}
			long fileEnd = bw.BaseStream.Position;
			bw.Seek(0, SeekOrigin.Begin);
			WriteHeader();
			bw.Seek(4, SeekOrigin.Begin);
			bw.Write((uint)(fileEnd - 8));
			bw.Seek(MoviStart - 8, SeekOrigin.Begin);
			bw.Write((uint)(moviEnd - MoviStart + 4));
			bw.Close();
			bw = null;
		}

		private void WriteHeader()
		{
			int frames = frameOffsets.Count;
			WriteFourCC("RIFF");
			bw.Write(0);
			WriteFourCC("AVI ");
			WriteFourCC("LIST");
			bw.Write(192);
			WriteFourCC("hdrl");
			WriteFourCC("avih");
			bw.Write(56);
			bw.Write((uint)(1000000m * streamInfo.dwScale / streamInfo.dwRate));
			bw.Write((uint)((ulong)imageSize * streamInfo.dwRate / streamInfo.dwScale));
			bw.Write(0);
			bw.Write(0x10); // AVIF_HASINDEX
			bw.Write(frames);
			bw.Write(0);
			bw.Write(1);
			bw.Write(streamInfo.dwSuggestedBufferSize);
			bw.Write(format.biWidth);
			bw.Write(Math.Abs(format.biHeight));
			bw.Write(new byte[16]);
			WriteFourCC("LIST");
			bw.Write(116);
			WriteFourCC("strl");
			WriteFourCC("strh");
			bw.Write(56);
			bw.Write(streamInfo.fccType);
			bw.Write(streamInfo.fccHandler);
			bw.Write(new byte[12]); // flags, priority, language, initial frames
			bw.Write(streamInfo.dwScale);
			bw.Write(streamInfo.dwRate);
			bw.Write(0);
			bw.Write(frames);
			bw.Write(streamInfo.dwSuggestedBufferSize);
			bw.Write(streamInfo.dwQuality);
			bw.Write((long)0); // sample size, frame left and top
			bw.Write((short)streamInfo.rect_right);
			bw.Write((short)streamInfo.rect_bottom);
			WriteFourCC("strf");
			bw.Write(40);
			bw.Write(format.biSize);
			bw.Write(format.biWidth);
			bw.Write(format.biHeight);
			bw.Write(format.biPlanes);
			bw.Write(format.biBitCount);
			bw.Write(format.biCompression);
			bw.Write(format.biSizeImage);
			bw.Write(new byte[16]);
			WriteFourCC("LIST");
			bw.Write(4);
			WriteFourCC("movi");
		}

		private void WriteFourCC(string fcc)
		{
			bw.Write(System.Text.Encoding.ASCII.GetBytes(fcc));
		}
	}
}
