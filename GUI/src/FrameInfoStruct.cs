using System;
using System.Runtime.InteropServices;

namespace GUI
{
	/// <summary>
	/// Description of the frame the native libmpeg2 decoder holds, in the field order of its struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class FrameInfoStruct
	{
		public int width;
		public int height;
		/// <summary>
		/// Bytes of the luma plane, or of the whole picture for RGB.
		/// </summary>
		public int size;
		/// <summary>
		/// Bytes of each chroma plane; 0 for RGB.
		/// </summary>
		public int chroma_size;
		/// <summary>
		/// Picture coding type: 1 = I, 2 = P, 3 = B.
		/// </summary>
		public int type;
		/// <summary>
		/// The frame data as GetCurrentFrameData copies it; valid until the next call on the decoder.
		/// </summary>
		public IntPtr Y;
	}
}
