namespace GUI
{
	public enum ConversionType
	{
/// <summary>
/// R8G8B8
/// </summary>
		RGB24 = 1,
/// <summary>
/// A8R8G8B8
/// </summary>
		RGB32 = 2,
		/// <summary>
		/// Planar YUV 4:2:0 format, unlike the packed RGB members above.
		/// </summary>
		YV12 = 3,
	}
}
