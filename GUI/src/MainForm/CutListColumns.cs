namespace GUI.MainForm
{
	/// <summary>
	/// Columns in the cut list. They will be made visible depending on the contents of the cut list.
	/// </summary>
	enum CutListColumns
	{
		/// <summary>
		/// Only for internal use. There will never be a CutNo column.
		/// It will always be displayed.
		/// </summary>
		CutNo = 0x0000,
		/// <summary>
		/// Flags are single bits, so several columns can be combined with bitwise OR; CutNo is 0
		/// and so adds no bit.
		/// </summary>
		VideoName = 0x0001,
		VideoStart = 0x0002,
		VideoEnd = 0x0004,
		VideoLength = 0x0008,
		VideoNewStart = 0x0010,
		VideoNewEnd = 0x0020,
		/// <summary>
		/// The audio flags begin at 0x0400, leaving 0x0040 to 0x0200 free.
		/// </summary>
		AudioName = 0x0400,
		AudioInDelay = 0x0800,
		AudioOutDelay = 0x1000,
	}
}
