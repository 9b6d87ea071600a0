using System;
using System.Collections;
using System.Windows.Forms;

namespace Configuration
{
	/// <summary>
	/// The recently used folders of a path combo box, most recent first.
	/// </summary>
	public class MRUPathManager
	{
		private const int MaxEntries = 10;
		private ArrayList entries = new ArrayList();

		/// <summary>
		/// Set takes a copy, so editing here leaves the list it came from (the settings) alone.
		/// </summary>
		public ArrayList Entries
		{
			get { return entries; }
			set { entries = new ArrayList(value); }
		}

		/// <summary>
		/// Moves the path to the top (a path already listed, in any case, moves up) and drops the oldest past ten.
		/// </summary>
		public void AddItem(string path)
		{
			for (int i = entries.Count - 1; i >= 0; i--)
				if (string.Compare((string)entries[i], path, true) == 0)
					entries.RemoveAt(i);
			entries.Insert(0, path);
			if (entries.Count > MaxEntries)
				entries.RemoveRange(MaxEntries, entries.Count - MaxEntries);
		}

		/// <summary>
		/// Lists the entries in the combo box and shows the most recent one.
		/// </summary>
		public void FillRecentList(ComboBox combo)
		{
			combo.Items.Clear();
			combo.Items.AddRange(entries.ToArray());
			if (entries.Count > 0)
				combo.Text = (string)entries[0];
		}
	}
}
