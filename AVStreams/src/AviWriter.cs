/*
 * Two AVI writers for raw video that differ only in pixel format. Each constructor fills the size
 * fields of the AviWriter base and calls InitializeStream. It then describes the stream with
 * WriteStreamInfo and the frame layout with WritePictureFormat, in that order. The YV12 writer
 * stores 12-bit frames with no stride and no flipping, while the RGB24 writer stores 24-bit frames
 * with a row stride and flipImage set.
 */
using System.Runtime.InteropServices;

namespace AVStreams
{
	#region AviYV12
	public class AviWriterYV12 : AviWriter
	{
		private uint fccHandlerYV12 = 0x32315659;//"YV12"

		public AviWriterYV12(string fileName, decimal frameRate, int width, int height)
		{
			
			// At 12 bits per pixel, 720x576 gives 622080 bytes.
			imageSize = (uint)((width * height * 3) / 2);
			strideSize = 0;
			flipImage = false;
			InitializeStream(fileName);
			
			uint dwScale = 1;
			// Any fractional rate is taken as an NTSC-style rate over 1001, e.g. 29.97 * 1001 =
			// 29999.97, rounded to 30000.
			if (frameRate - (int)frameRate != 0)//completely fake but works!
				dwScale = 1001;

			AVISTREAMINFO asi = new AVISTREAMINFO();
			asi.fccType = fccType;
			asi.fccHandler = fccHandlerYV12;
			asi.dwScale = dwScale;
			asi.dwRate = (uint)decimal.Round(frameRate * dwScale);
			asi.dwSuggestedBufferSize = imageSize;
			asi.dwQuality = 10000;
			asi.rect_bottom = (uint)height;
			asi.rect_right = (uint)width;
			asi.szName = new byte[64];

			WriteStreamInfo(ref asi);

			
			BITMAPINFOHEADER bmih= new BITMAPINFOHEADER();
				bmih.biSize=(uint)Marshal.SizeOf(typeof(BITMAPINFOHEADER));
				bmih.biWidth=width;     
				bmih.biHeight=height;    
				bmih.biPlanes=1;
				bmih.biBitCount=12;
				bmih.biSizeImage=imageSize;
				bmih.biCompression=fccHandlerYV12;
			WritePictureFormat(ref bmih);

		}
	}
	#endregion

	public class AviWriterRGB24 : AviWriter
	{
		private uint fccHandlerRGB = 541215044;//"DIB "

		
		public AviWriterRGB24(string fileName, decimal frameRate, int width, int height)
		{
			
			// 720x576 gives 1244160 bytes and a 2160-byte stride.
			imageSize = (uint)(width * height * 3);
			strideSize = (uint)(width * 3);
			flipImage = true;
			InitializeStream(fileName);

			
			uint dwScale = 1;
			if (frameRate - (int)frameRate != 0)//completely fake but works!
				dwScale = 1001;

			AVISTREAMINFO asi = new AVISTREAMINFO();
			asi.fccType = fccType;
			asi.fccHandler = fccHandlerRGB;
			asi.dwScale = dwScale;
			// Unlike the YV12 writer, this truncates instead of rounding, so 29.97 gives 29999
			// over 1001, while 25 gives 25 over 1.
			asi.dwRate = (uint)(frameRate * dwScale);
			asi.dwSuggestedBufferSize = imageSize;
			asi.dwQuality = 10000;
			asi.rect_bottom = (uint)height;
			asi.rect_right = (uint)width;
			asi.szName = new byte[64];

			WriteStreamInfo(ref asi);

			
			BITMAPINFOHEADER bmih= new BITMAPINFOHEADER();
			bmih.biSize=(uint)Marshal.SizeOf(typeof(BITMAPINFOHEADER));
			bmih.biWidth=width;     
			bmih.biHeight=height;    
			bmih.biPlanes=1;
			bmih.biBitCount=24;
			bmih.biSizeImage=imageSize;
			// Zero marks uncompressed RGB in the bitmap header.
			bmih.biCompression= 0;

			WritePictureFormat(ref bmih);
		}

	}
}
