/*
 * Sets up an AVI video stream of uncompressed 24-bit frames. The constructor fixes the frame size
 * and row stride, opens the stream through the base class, and then writes a stream header and a
 * bitmap format that describe those frames.
 */
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Zenrario.AVStreams
{
    internal class AviWriterRGB24 : AviWriter
    {
        private uint fccHandlerRGB = 541215044u; // 'DIB '

        public AviWriterRGB24(string fileName, decimal frameRate, int width, int height)
        {
            // A 640x480 frame gives 921600 bytes and a stride of 1920.
            imageSize = (uint)(width * height * 3);
            strideSize = (uint)(width * 3);
            flipImage = true;
            this.InitializeStream(fileName);

            uint time_scale = 1;
            // Whole rates keep a scale of 1. A rate of 23.976 gets a scale of 1001, so the rate
            // below rounds 23999.976 to 24000.
            bool isNTSCTimebase = ((decimal)((int)frameRate) != frameRate);
            if (isNTSCTimebase) time_scale = 1001;

            AVISTREAMINFO strhdr = new AVISTREAMINFO();
            strhdr.fccType = fccType;
            strhdr.fccHandler = fccHandlerRGB;
            strhdr.dwScale = time_scale;
            strhdr.dwRate = (uint)decimal.Round(frameRate * (decimal)time_scale);
            strhdr.dwSuggestedBufferSize = imageSize;
            strhdr.dwQuality = 10000;
            strhdr.rect_bottom = (uint)height;
            strhdr.rect_right = (uint)width;
            strhdr.szName = new byte[64];
            this.WriteStreamInfo(ref strhdr);

            BITMAPINFOHEADER bmiFormat = new BITMAPINFOHEADER();
            bmiFormat.biSize = (uint)Marshal.SizeOf(typeof(BITMAPINFOHEADER));
            bmiFormat.biWidth = width;
            bmiFormat.biHeight = height;
            bmiFormat.biPlanes = 1;
            bmiFormat.biBitCount = 24; // 24-bit RGB
            bmiFormat.biSizeImage = imageSize; // width * height * 3
            // Zero marks plain uncompressed RGB, and the positive height above declares rows
            // stored bottom-up.
            bmiFormat.biCompression = 0;
            this.WritePictureFormat(ref bmiFormat);
        }
    }
}
