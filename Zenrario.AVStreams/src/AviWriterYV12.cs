/*
 * Sets up an AVI video stream of planar YV12 frames. It sets the size fields first, then opens the
 * base stream, writes the stream header and writes the bitmap format, reusing the format code as
 * the compression tag.
 */
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Zenrario.AVStreams
{
    internal class AviWriterYV12 : AviWriter
    {
        private uint fccHandlerYV12 = 842094169u; // 'YV12'

        public AviWriterYV12(string fileName, decimal frameRate, int width, int height)
        {
            // A full-size luma plane plus two quarter-size chroma planes gives 1.5 bytes per
            // pixel, so 640x480 needs 460800 bytes. Integer division truncates odd totals, so 3x3
            // gives 13.
            imageSize = (uint)(width * height * 3 / 2);
            strideSize = 0;
            flipImage = false;
            this.InitializeStream(fileName);

            uint time_scale = 1;
            // A fractional rate such as 29.97 is scaled by 1001 to give 30000/1001 below. Whole
            // rates keep a scale of 1.
            bool isNTSCTimebase = ((decimal)((int)frameRate) != frameRate);
            if (isNTSCTimebase) time_scale = 1001;

            AVISTREAMINFO strhdr = new AVISTREAMINFO();
            strhdr.fccType = fccType;
            strhdr.fccHandler = fccHandlerYV12;
            strhdr.dwScale = time_scale;
            // The product is rounded, so 29.97 gives 30000 while 30 gives 30.
            strhdr.dwRate = (uint)decimal.Round(frameRate * (decimal)time_scale);
            strhdr.dwSuggestedBufferSize = imageSize;
            // 10000 is the top of the AVI quality scale.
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
            bmiFormat.biBitCount = 12; // 12-bit YV12
            bmiFormat.biSizeImage = imageSize; // width * height * 1.5
            // The RGB format leaves this field at zero, but here it carries the YV12 code so that
            // readers know the frames use the planar layout.
            bmiFormat.biCompression = fccHandlerYV12;
            this.WritePictureFormat(ref bmiFormat);
        }
    }
}
