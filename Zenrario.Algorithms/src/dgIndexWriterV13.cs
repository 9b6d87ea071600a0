/*
 * Emits DGIndex version 13 files. It keeps the version 11 file name layout and changes only the
 * version and the Frame_Rate text, which also carries the rate as a fraction, so code 3 gives
 * 25000 (25/1).
 */
using System;

namespace Zenrario.Algorithms
{
	public class dgIndexWriterV13 : dgIndexWriterV11
	{
		public dgIndexWriterV13(string filename) : base(filename)
		{
		}

		// information about Mpeg2 headers 
		// http://forum.doom9.org/showthread.php?s=&threadid=57048
		string[] fpsValues = 
			new string[]{"0",	//forbidden
							"23976 (24000/1001)",
							"24000 (24/1)",	
							"25000 (25/1)",	
							"29970 (30000/1001)",
							"30000 (30/1)",	
							"50000 (50/1)",	
							"59940 (60000/1001)",	
							"60000 (60/1)",	
							"0",	//reserved
							"0",	
							"0",	
							"0",
							"0",
							"0",
							"0"	};

		/// <summary>
		/// Same indexing as the base table: codes 0 and 9-15 give "0", and codes above 15 throw.
		/// </summary>
		protected override string FrameRate(int frame_rate_code)
		{
			return fpsValues[frame_rate_code];
		}

		protected override string Version
		{
			get { return "13"; }
		}
	}
}
