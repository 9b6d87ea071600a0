using System;
using System.IO;

namespace Zenrario.Common
{
	/// <summary>
	/// Common helper functions
	/// </summary>
	public class Helper
	{
        public static bool useNTSCDropFrame=false;

		#region Static Methods

        /// <summary>
        /// Converts a framenumber to a time
        /// </summary>
        /// <param name="FrameNr">Frame to convert</param>
        /// <param name="fps">Framerate of sequence</param>
        /// <returns>Time of the frame</returns>
        public static DateTime FramesToTime(int FrameNr, decimal fps)
        {
            DateTime dt = new DateTime();
            return dt.AddMilliseconds((double)Helper.FramesToDecimal(FrameNr,fps));
        }

        /// <summary>
        /// The input is in milliseconds and the output uses a comma before the milliseconds. The
        /// hours wrap at 24.
        /// </summary>
        public static string DecimalToTimeString(decimal timecode)
        {
            DateTime dt = new DateTime();
            dt = dt.AddMilliseconds((double)timecode);
            return dt.ToString("HH:mm:ss,fff");
        }

        /// <summary>
        /// Converts a framenumber to a number of milliseconds
        /// </summary>
        /// <param name="FrameNr">Frame to convert</param>
        /// <param name="fps">Framerate of sequence</param>
        /// <returns>number of milliseconds</returns>
        public static decimal FramesToDecimal(int FrameNr, decimal fps)
        {
            return new decimal(1000) * FrameNr / fps;
        }

        public static long FramesToLong(int FrameNr, decimal fps)
        {
            // Adding 0.5 before the cast rounds to the nearest millisecond for non-negative
            // frames. Frame 1 at 29.97 fps is 33.37 ms, which becomes 33.
            return (long) (new decimal (5,0,0,false,1) + FramesToDecimal(FrameNr,fps));
        }


        /// <summary>
        /// Converts a framenumber to a human-readable timestring + picturenumber
        /// </summary>
        /// <param name="FrameNr">Frame to convert</param>
        /// <param name="fps">Framerate of sequence</param>
        /// <returns>Timestring HH:mm:ss,fff (picturenumber) or --- when frame number is negative</returns>
        public static string FramesToTimeAndPicString(int FrameNr, decimal fps)
        {
            // Negative frame numbers are shown as "---" instead of as a time.
            if(FrameNr<0)
            {
                return "---";
            }

			string t =  FramesToTime(FrameNr,fps).ToString("HH:mm:ss,fff");
			return t + String.Format(" ({0})", FrameNr);
        }

		public static string FramesToTimeString(int FrameNr, decimal fps)
		{
			if(FrameNr<0)
			{
				return "---";
			}

			return FramesToTime(FrameNr,fps).ToString("HH:mm:ss,fff");
		}


		public static string FramesToTimeStringPictureNumber(int FrameNr, decimal fps)
		{
			if(FrameNr<0)
			{
				return "---";
			}

			return FrameToTimeCode(FrameNr,fps).ToString();
		}

        /// <summary>
        /// Formats a decimal to a string with x decimals (for example 8,7421 to 8.74)
        /// </summary>
		public static string DecimalRoundedToString(decimal dec, int decimals)
        {
			// Scale factor 10^decimals. The +0.5 keeps the double-to-long cast from truncating
			// something like 99.9999 down to 99.
			long lDecimals = (long) (Math.Pow(10, (double)decimals) + 0.5);
			dec *= lDecimals;
			// Adding 0.5 and then flooring rounds halves upward. With 8.7421 and 2 decimals:
			// 874.21 + 0.5 = 874.71, floored to 874, giving 8.74.
			dec += new decimal(5,0,0,false,1);
			dec = decimal.Floor(dec);
			dec /= lDecimals;
			return dec.ToString("#0." + new String('0',decimals));
		}

		/// <summary>
		/// Calculates the timecode for a given picturenumber and framerate
		/// </summary>
		public static TimeCode FrameToTimeCode(int FrameNr, decimal fps)
		{
			// Rounds the rate to a whole frame count per second, so 29.97 becomes 30 and 25 stays
			// 25.
			int iFPS = (int) (fps + new decimal(5,0,0,false,1));
			TimeCode tc = new TimeCode();
			if(useNTSCDropFrame && fps == new decimal(-1648692491,63612134,162467858,false,26)) // fps = 29.97
			{
				// Drop-frame counting skips two frame numbers each minute, except every tenth
				// minute. Frame 1800 becomes 1802, which shows as 00:01:00 picture 02. Frame 18000
				// gets +18, not +20.
				FrameNr += 2 * (FrameNr / 1800 - FrameNr / 18000);
				tc.drop_frame_flag = true;
			}
			else
				tc.drop_frame_flag = false;
			
			tc.pictures = (short) (FrameNr % iFPS);
			DateTime dt = new DateTime();
			// Going through DateTime makes hours wrap after 24, so only the time of day is kept.
			dt = dt.AddSeconds(FrameNr / iFPS);
			tc.seconds = (short) dt.Second;
			tc.minutes = (short) dt.Minute;
			tc.hours = (short) dt.Hour;
			tc.marker_bit = true;

			return tc;
		}

		/// <summary>
		/// Calculates the frame number from a DateTime 
		/// </summary>
		/// <param name="dt">Time of the frame</param>
		/// <param name="fps">Framerate of sequence</param>
		public static int TimeToFrame(DateTime dt, decimal fps)
		{
			// calculate total amount of milliseconds
			TimeSpan ts = new TimeSpan(dt.Hour, dt.Minute, dt.Second);
			// The date part of dt is ignored, so only the time of day counts toward the frame
			// number.
			long lMilliseconds = (long) (ts.TotalMilliseconds + dt.Millisecond);

			// calculate total amount of frames
			decimal frames = lMilliseconds * fps / new decimal(1000);

			// Truncates, so a time between two frames maps to the earlier frame.
			return (int) frames;
		}
        
        /// <summary>
        /// Prepares 14-bit pcm sample data to 16-bit
        /// </summary>
        /// <param name="org">Array of 14-bit LPCM samples</param>
        /// <param name="start">Start byte inside the org array</param>
        /// <param name="word_count">Number of words to convert</param>
        /// <returns>byte[] of 16-bit words</returns>
        public static byte[] FourteenToSixteen(byte[] org, int start, int word_count)
        {
            int last_w_org=0;
            uint int32=0;
            MemoryStream str = new MemoryStream(org, start, 2 * word_count);
            BinaryReader br = new BinaryReader(str);
            MemoryStream decoded = new MemoryStream();

            for (int i = 0; i < word_count; i++)
            {
                // BinaryReader reads each input word little-endian. Only its low 14 bits are added
                // to the bit buffer.
                int32 = (int32 << 14) | (br.ReadUInt16() & 0x3fffu);
                last_w_org += 14;
                if (last_w_org >= 16)
                {
                    // Once 16 or more bits are buffered, the oldest 16 are aligned to the top and
                    // written high byte first. Eight input words (112 bits) give seven output
                    // words.
                    int32 <<= (32 - last_w_org);
                    ushort word16 = (ushort) (int32 >> 16);
                    decoded.WriteByte((byte)(word16 / 256));
                    decoded.WriteByte((byte)(word16 % 256));
                    int32 &= 0xffff;
                    last_w_org -= 16;
                    // Pushes the leftover bits back down to the low end so the next 14 bits can be
                    // appended.
                    int32 >>= (16 - last_w_org);
                }
            }
            // Any remaining bits that don't fill a full word are written out as one last 16-bit
            // word.
            if (last_w_org != 0)
            {
                decoded.WriteByte((byte)(int32 / 256));
                decoded.WriteByte((byte)(int32 % 256));
            }
            return decoded.ToArray();
        }


		/// <summary>
		/// Returns the MediaType from extension of file
		/// </summary>
		/// <param name="MediaFileName">path to file</param>
		/// <returns>MediaType from file extension</returns>
		public static MediaType GetMediaType(string MediaFileName)
		{
			// The extension comparison is case-insensitive. A file without an extension falls
			// through to Unknown.
			switch (Path.GetExtension(MediaFileName).ToLower())
			{
				case ".mpv":
				case ".m1v":
				case ".m2v":
					return MediaType.Video;
				case ".mp2":
				case ".m2a":
				case ".mpa":
				case ".ac3":
				case ".mp3":
				case ".wav":
				case ".dts":
					return MediaType.Audio;
				case ".cpf":
					return MediaType.Project;
				case ".clf":
					return MediaType.LanguageFile;
				default:
					return MediaType.Unknown;
			}
		}

        /// <summary>
        /// Check for licensee
        /// </summary>
        public static void CheckCaller()
        {
            // Use is allowed only when the process entry point and the executable file name both
            // match the licensed host. Anything else throws.
            if (System.Reflection.Assembly.GetEntryAssembly().EntryPoint.ReflectedType.FullName == "GUI.MainForm.CMMain" 
                && Path.GetFileName(System.Reflection.Assembly.GetEntryAssembly().Location).ToLower() == "dalvoto.exe")
            {
                return;
            }
            throw new ZenrarioException("This version of Zenrario is exclusively licensed to Dalvoto.");
        }

		#endregion
	}
}
