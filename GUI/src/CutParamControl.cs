using System;
using System.Windows.Forms;
using Configuration;
using Zenrario.Algorithms;

namespace GUI
{
	/// <summary>
	/// Page of the cut parameters: what the cut writes into the video (first sequence header,
	/// sequence end code, sequence display extension, aspect ratio, bitrate) and beside it (info
	/// and d2v files).
	/// </summary>
	public class CutParamControl : SettingsPage
	{
		private ComboBox comboFirstSequence;
		private ComboBox comboSequenceEnd;
		private ComboBox comboSDE;
		private ComboBox comboAspect;
		private CheckBox checkRecalcBitrate;
		private CheckBox checkDropFrame;
		private CheckBox checkInfoFile;
		private CheckBox checkD2V;
		private ComboBox comboD2VType;

		public CutParamControl()
		{
			// The item order is the value order of FirstSequenceAction, SequenceEndAction,
			// SDEAction and aspect_ratio_information (0 keeps the source's).
			comboFirstSequence = AddRow("First sequence header:", NewCombo(200, "leave unchanged", "maximum bitrate", "average bitrate"));
			comboSequenceEnd = AddRow("Sequence end code:", NewCombo(200, "none", "at the end of the file", "after each cut"));
			comboSDE = AddRow("Sequence display extension:", NewCombo(200, "keep unchanged", "adapt", "remove"));
			comboAspect = AddRow("New aspect ratio:", NewCombo(200, "keep the source's", "1:1", "4:3", "16:9", "2.21:1"));
			checkRecalcBitrate = AddCheck("Recalculate the bitrate in the sequence headers");
			checkDropFrame = AddCheck("NTSC drop-frame time codes");
			checkInfoFile = AddCheck("Write an info file");
			checkD2V = new CheckBox();
			checkD2V.Text = "Write a d2v project file:";
			checkD2V.Width = 178;
			comboD2VType = NewCombo(200, d2vBaseWriter.SupportedVersion);
			AddRow(null, checkD2V, comboD2VType);
			checkD2V.CheckedChanged += new EventHandler(checkD2V_CheckedChanged);
		}

		/// <summary>
		/// Only an MPEG-2 source (one with a sequence extension) takes a new aspect ratio.
		/// </summary>
		public bool NewAspectRatioEnabled
		{
			set { comboAspect.Enabled = value; }
		}

		public void LoadData()
		{
			Settings s = Settings.CurrentSettings;
			comboFirstSequence.SelectedIndex = s.FirstSequence;
			comboSequenceEnd.SelectedIndex = s.SequenceEndCode;
			comboSDE.SelectedIndex = (int)s.SDEaction;
			comboAspect.SelectedIndex = s.NewAspectRation;
			checkRecalcBitrate.Checked = s.RecalcBitrate;
			checkDropFrame.Checked = s.UseNTSCDropFrame;
			checkInfoFile.Checked = s.CreateInfoFile;
			checkD2V.Checked = s.CreateD2VFile;
			// A stored type the writer doesn't know gets its V13 writer, so it shows as V13.
			comboD2VType.SelectedItem = s.D2VFileType;
			if (comboD2VType.SelectedIndex < 0)
				comboD2VType.SelectedItem = d2vBaseWriter.Types.dgIndexV13;
			comboD2VType.Enabled = checkD2V.Checked;
		}

		public void UnLoadData()
		{
			Settings s = Settings.CurrentSettings;
			s.FirstSequence = comboFirstSequence.SelectedIndex;
			s.SequenceEndCode = comboSequenceEnd.SelectedIndex;
			s.SDEaction = (SDEAction)comboSDE.SelectedIndex;
			s.NewAspectRation = (short)comboAspect.SelectedIndex;
			s.RecalcBitrate = checkRecalcBitrate.Checked;
			s.UseNTSCDropFrame = checkDropFrame.Checked;
			s.CreateInfoFile = checkInfoFile.Checked;
			s.CreateD2VFile = checkD2V.Checked;
			s.D2VFileType = (string)comboD2VType.SelectedItem;
		}

		private void checkD2V_CheckedChanged(object sender, EventArgs e)
		{
			comboD2VType.Enabled = checkD2V.Checked;
		}
	}
}
