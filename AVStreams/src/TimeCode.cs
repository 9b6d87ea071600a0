namespace Zenrario.Common
{
	/// <summary>
	/// Timecode object storing time information.
	/// </summary>
	public class TimeCode
	{
		/// <summary>
		/// Drop frame flag (instead of frames, the "missing" frames are stored here)
		/// </summary>
		public bool drop_frame_flag;
		/// <summary>
		/// Hours.
		/// </summary>
		public short hours;
		/// <summary>
		/// Minutes.
		/// </summary>
		public short minutes;
		/// <summary>
		/// Seconds.
		/// </summary>
		public short seconds;
		/// <summary>
		/// Pictures (== Frames)
		/// </summary>
		public short pictures;
		/// <summary>
		/// Unused, but required by standard (MARKER_BIT if you want to dwelve deeper in the standard :)).
		/// </summary>
		public bool marker_bit;

		/// <summary>
		/// Converts a time code to a string.
		/// </summary>
		/// <returns>A formatted string in the SMPTE 12M time code format.</returns>
		public override string ToString()
		{
			// Drop-frame time codes use a semicolon before the frame count, as in SMPTE 12M.
			if (drop_frame_flag)
				return string.Format("{0:D2}:{1:D2}:{2:D2};{3:D2}", hours, minutes, seconds, pictures);
			else
				return string.Format("{0:D2}:{1:D2}:{2:D2}:{3:D2}", hours, minutes, seconds, pictures);
		}
	}
}
