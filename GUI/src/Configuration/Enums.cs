namespace Configuration
{
	/// <summary>
	/// Picture format the libmpeg2 decoder delivers; the value goes to the native libMpeg2_Open as is.
	/// 0 lets the decoder choose (24-bit RGB), 1 is 24-bit RGB, 2 is 32-bit RGB and 3 is planar YV12.
	/// </summary>
	public enum ConversionType
	{
		NoConversion = 0,
		Normal = 1,
		CONVERT_TO_RGB24 = 1,
		CONVERT_TO_MORE_WIDE_RGB24 = 2,
		YV12 = 3,
		__yv12 = 3,
	}

	/// <summary>
	/// Kind of stream a custom filter graph is chosen for (Settings.GetFilter); StreamFilter plays the cut result.
	/// </summary>
	public enum FilterMediaType
	{
		Unknown,
		MPEG1Video,
		MPEG2Video,
		MPEGAudio,
		AC3Audio,
		DTSAudio,
		PCMAudio,
		StreamFilter,
	}

	/// <summary>
	/// What the cut does with the sequence display extension of the first cut: keep it unchanged, keep it and let
	/// the writer adapt it, or drop it.
	/// </summary>
	public enum SDEAction
	{
		DontModify,
		Modify,
		Remove,
	}
}
