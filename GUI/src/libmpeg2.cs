/*
 * Drives a native MPEG decoder library to seek within an indexed MPEG-1/2 stream and copy decoded
 * frames into 24-bit bitmaps. A GUID string keys every native call, so each wrapper has its own
 * decoder state inside the DLL. Every method locks the wrapper, so one caller at a time moves the
 * decoder and updates currentPos. Seeking uses the managed stream index to find an I-frame and the
 * sequence header before it. The native decoder is then repositioned and skips forward to the
 * requested frame. GetPicture reuses the current position when the target is only a few frames
 * ahead.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Zenrario.AVStreams;
using Zenrario.Common;

namespace GUI
{
	public class libmpeg2 : VideoDecoder, IDisposable
	{
            /// <summary>
            /// Key that selects this wrapper's decoder instance in every native call.
            /// </summary>
            private string internalInstanceName = Guid.NewGuid().ToString();
		
		public libmpeg2(Mpeg12Video videoInfo, Configuration.ConversionType ct) : base (videoInfo, ct)
		{
		}

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_Open")]
        private static extern int Open(
            String keyName,
            String filename,
            Configuration.ConversionType ct);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_Close")]
        private static extern int Close(String keyName);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_GetCurrentFrame")]
        private static extern IntPtr GetCurrentFrame(String keyName);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_GetCurrentFrameData")]
        private static extern int GetCurrentFrameBytes(String keyName, [Out, MarshalAs(UnmanagedType.LPArray)]byte[] data);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_GetCurrentFrameData")]
        private static extern int GetCurrentFrameData(String keyName, IntPtr data);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_NextFrame")]
        private static extern int NextFrame(String keyName);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_SkipFrames")]
        private static extern int SkipFrames(String keyName, int count);

        [DllImport("libmpeg2.dll", EntryPoint = "libMpeg2_Seek")]
        private static extern int Seek(String keyName, Int64 sequenz_pos, int full_reset);

        /// <summary>
        /// Frames can only be decoded forward from an I-frame, so the target falls back to the
        /// nearest I-frame at or before it.
        /// </summary>
        public override void GoToFrame(int Position)
            {
                lock (this)
                {
                    
                    int fallbackPos;
                    Picture p = videoStream.GetPicture(Position);
                    if (p.picture_coding_type == (byte)PictureType.Intra)
                    {
                        fallbackPos = Position;
                    }
                    else
                    {
                        fallbackPos = videoStream.CalculatePrevFramePos(Position, FrameType.I);
                    }

                    Mpeg12Object obj = videoStream.GetPrevMpeg12Object(typeof(Sequence), videoStream.GetPicture(fallbackPos));

                    if (obj != null)
                    {
                        // Full reset at the sequence header, so the decoder has fresh sequence
                        // parameters.
                        Seek(internalInstanceName, obj.adress, 1);
                        Mpeg12Object next = videoStream.GetNextMpeg12Object(typeof(GOP), obj);
                        Mpeg12Object prev = videoStream.GetPrevMpeg12Object(typeof(GOP), videoStream.GetPicture(fallbackPos));
                        // If the GOP after that header is not the one holding the fallback
                        // I-frame, a second seek without reset jumps straight to the right GOP.
                        if (next != prev)
                        {
                            Seek(internalInstanceName, prev.adress, 0);
                        }

                        FrameInfoStruct fs = this.CurrentFrameInfo;
                        // Discards frames until the decoder reports an intra frame, so skipping
                        // starts from the fallback I-frame.
                        while (fs != null && fs.type != (byte)PictureType.Intra)
                        {
                            NextFrame(internalInstanceName);
                            fs = this.CurrentFrameInfo;
                        }
                    }
                    else
                    {
                        Seek(internalInstanceName, 0, 1);
                    }

                    // For example, target 105 with the previous I-frame at 100 decodes 5 more
                    // frames.
                    SkipFrames(internalInstanceName, Position - fallbackPos);
                    currentPos = Position;

                }
          } 

        public override bool GetPicture(int Position, ref Bitmap bitm, bool silenceMode, out bool newBMPcreated) 
		{
                lock (this)
                {
                    newBMPcreated = false;
                    try
                    {
                        if (Position != currentPos)
                        {
                            // Short forward steps just decode onward. From 50, a request for 55
                            // skips 5 frames. A request for 60, or any earlier frame, does a full
                            // GoToFrame.
                            if (Position > currentPos && Position - currentPos < 10)
                            {
                                SkipFrames(internalInstanceName, Position - currentPos);
                            }
                            else
                            {
                                GoToFrame(Position);
                            }
                        }
						
                        FrameInfoStruct fs = CurrentFrameInfo;
                        if (fs == null)
                        {
                            if  (!silenceMode)	MessageBox.Show(StringResources.Resource.CurrentResource.FormatMessage("LIBMPEG2_DISPLAY", Position),"libmpeg2");
                            getPictureResult = false;
                            return false;
                        }
						
                        // The caller's bitmap is reused when its size matches. Otherwise it is
                        // disposed and replaced, which newBMPcreated reports.
                        if (bitm == null || bitm.Width != fs.width || bitm.Height != fs.height)
                        {
                            if (bitm != null) bitm.Dispose();
                            bitm = new Bitmap(fs.width, fs.height, PixelFormat.Format24bppRgb);
                            newBMPcreated = true;
                        }
						
							BitmapData bmpData = bitm.LockBits(new Rectangle(0, 0, fs.width, fs.height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
							try
							{
								// The native decoder writes the frame straight into the locked
								// pixel buffer. The finally block unlocks the bitmap even if this
								// call throws.
								GetCurrentFrameData(internalInstanceName, bmpData.Scan0);
							}
							finally
							{
								bitm.UnlockBits(bmpData);
							}
					}
					catch (Exception e)
					{
						if (!silenceMode) MessageBox.Show(e.Message);
						getPictureResult = false;
						return false;
					}
					// currentPos is updated only after a frame was copied successfully.
					currentPos = Position;
					getPictureResult = true;
					return true;
				
                }
            }
		/// <summary>
		/// Opens Video File
		/// </summary>
		protected override bool OpenVideo(Configuration.ConversionType ct) 
		{
			lock (this) {
				currentPos=0;
				// A non-zero native result means success.
				return Open(internalInstanceName,videoStream.StreamName,ct) != 0;
			}
		}
		/// <summary>
		/// Closes Video File/Stream
		/// </summary>
		public override bool CloseVideo() 
		{
			lock (this) {
				// No valid position equals Int32.MaxValue or lies above it, so the next GetPicture
				// after closing always does a full GoToFrame.
				currentPos=Int32.MaxValue;
				return Close(internalInstanceName) != 0;
			}
		}
		/// <summary>
		/// Moves one frame forward
		/// </summary>
		public override bool MoveNextFrame() 
        {
            lock (this)
            {
                // Incremented before decoding, even if the native call fails.
                currentPos++;
                return NextFrame(internalInstanceName) != 0;
            }
        }

        public override FrameInfoStruct CurrentFrameInfo
        {
            get
            {
                lock (this)
                {
                    IntPtr p = GetCurrentFrame(internalInstanceName);
                    // A null pointer means the decoder currently has no frame. The struct is then
                    // copied out of native memory.
                    if (p == IntPtr.Zero) return null;
                    return Marshal.PtrToStructure(p, typeof(FrameInfoStruct)) as FrameInfoStruct;
                }
             }
        }



        public override void GetCurrentFrameData(byte[] data)
        {
            lock (this)
            {
                // The caller's array must be large enough for the native frame data.
                GetCurrentFrameBytes(internalInstanceName, data);
            }
        }

        public override void Dispose()
        {
            CloseVideo();
        }

	}
}
