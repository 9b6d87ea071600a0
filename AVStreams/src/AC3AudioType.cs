/*
 * Holds the header fields read from one AC-3 frame and turns them into the bitrate, sample rate
 * and channel mode that AudioType exposes, using static lookup tables indexed by those fields.
 * frmsizecod indexes AC3Bitraten and the rows of AC3FrameSize, and fscod indexes AC3SampleRaten
 * and the columns. acmod indexes both channel tables. The properties do no range checks, so a
 * field outside its table throws. GetAudioType also reads AC3FrameSize directly when probing a
 * file for AC-3 sync.
 */
using System;

namespace Zenrario.AVStreams
{
	public class AC3AudioType : AudioType
	{
		//Values form the AC3 frame:

		public int crc1 = 0;
		public byte fscod = 0;
		public byte frmsizecod = 0;
		public int syncframe_words = 0;
		public byte bsid = 0;
		public byte bsmod = 0;
		public byte acmod = 0;
		public bool lfeon = false;

		public static readonly int[] AC3Bitraten = new int[] {32000, 32000, 40000, 40000,
															 48000, 48000, 56000, 56000,
															 64000, 64000, 80000, 80000,
															 96000, 96000, 112000, 112000,
															 128000, 128000, 160000, 160000,
															 192000, 192000, 224000, 224000,
															 256000, 256000, 320000, 320000,
															 384000, 384000, 448000, 448000,
															 512000, 512000, 576000, 576000,
															 640000, 640000};

		public static readonly int[] AC3SampleRaten = new int[] { 48000, 44100, 32000, 0 };

		public static readonly int [] AC3AudioCodingMode = new int[] { 2, 1, 2, 3, 3, 4, 4, 5 };

		public static readonly string[] AC3Mode = new string[] { "1+1", "1/0", "2/0", "3/0", "2/1", "3/1", "2/2", "3/2" };

		/// <summary>
		/// Sizes are in 16-bit words, and GetAudioType doubles them to get bytes: frmsizecod 8 at
		/// fscod 0 gives 128 words, a 256-byte frame. Column 3 is zero, and that probe rejects a
		/// zero length.
		/// </summary>
		public static readonly int[][] AC3FrameSize = new int[][]{
			new int[] { 64, 69, 96, 0}, new int[] { 64, 70, 96, 0}, new int[] { 80, 87, 120, 0}, new int[] { 80, 88, 120, 0},
			new int[] { 96, 104, 144, 0}, new int[] { 96, 105, 144, 0}, new int[] { 112, 121, 168, 0}, new int[] { 112, 122, 168, 0},
			new int[] { 128, 139, 192, 0}, new int[] { 128, 140, 192, 0}, new int[] { 160, 174, 240, 0}, new int[] { 160, 175, 240, 0},
			new int[] { 192, 208, 288, 0}, new int[] { 192, 209, 288, 0}, new int[] { 224, 243, 336, 0}, new int[] { 224, 244, 336, 0},
			new int[] { 256, 278, 384, 0}, new int[] { 256, 279, 384, 0}, new int[] { 320, 348, 480, 0}, new int[] { 320, 349, 480, 0},
			new int[] { 384, 417, 576, 0}, new int[] { 384, 418, 576, 0}, new int[] { 448, 487, 672, 0}, new int[] { 448, 488, 672, 0},
			new int[] { 512, 557, 768, 0}, new int[] { 512, 558, 768, 0}, new int[] { 640, 696, 960, 0}, new int[] { 640, 697, 960, 0},
			new int[] { 768, 835, 1152, 0}, new int[] { 768, 836, 1152, 0}, new int[] { 896, 975, 1344, 0}, new int[] { 896, 976, 1344, 0}, 
			new int[] { 1024, 1114, 1536, 0}, new int[] { 1024, 1115, 1536, 0}, new int[] { 1152, 1253, 1728, 0}, new int[] { 1152, 1254, 1728, 0}, 
			new int[] { 1280, 1393, 1920, 0}, new int[] { 1280, 1394, 1920, 0}
		};

		/// <summary>
		/// Creates a new AC3AudioType instance
		/// </summary>
		public AC3AudioType(): base()
		{
		}

		public override string Description
		{
			get {return "AC-3";}
		}

		/// <summary>
		/// Gets the audio mode (1/0, 2/0, etc.)
		/// </summary>
		public override string Mode
		{
			// acmod 7 with lfeon set gives "3/2 (5.1)", and acmod 0 without it gives "1+1 (2.0)".
			get { return AC3Mode[acmod] + String.Format(" ({0}.{1})", AC3AudioCodingMode[acmod], (lfeon ? 1 : 0)); }
		}
		/// <summary>
		/// Gets the bitrate
		/// </summary>
		public override int Bitrate
		{
			// frmsizecod 8 gives 64000. Each even/odd pair of codes shares one rate, and codes
			// above 37 throw.
			get { return AC3Bitraten[frmsizecod]; }
		}
		/// <summary>
		/// Gets the samples per second
		/// </summary>
		public override int Samplerate
		{
			// fscod 3 returns 0.
			get { return AC3SampleRaten[fscod]; }
		}
		
	}
}
