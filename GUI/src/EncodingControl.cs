using System;
using System.Windows.Forms;
using Configuration;

namespace GUI
{
	/// <summary>
	/// Page of the encoding: whether cut points off an I-frame are re-encoded, by which encoder
	/// plug-in of config.xml (whose own settings form it opens), at which bitrate, through which
	/// temporary AVI format, and whether the result must be DVD compliant.
	/// </summary>
	public class EncodingControl : SettingsPage
	{
		private CheckBox checkEncode;
		private ComboBox comboEncoder;
		private Button butConfig;
		private NumericUpDown numBitrate;
		private ComboBox comboColor;
		private CheckBox checkDVD;
		private static readonly ConversionType[] ColorTypes = { ConversionType.YV12, ConversionType.CONVERT_TO_RGB24 };

		public EncodingControl()
		{
			checkEncode = AddCheck("Encode the pictures at cut points that are no I-frame");
			comboEncoder = AddRow("Encoder:", NewCombo(200), butConfig = NewButton("Settings...", new EventHandler(butConfig_Click)));
			numBitrate = AddRow("Bitrate in kbit/s (0 = source):", NewNumeric(0, 80000));
			// The item order is YV12, RGB24 (ColorTypes).
			comboColor = AddRow("Temporary AVI format:", NewCombo(200, "YV12", "RGB 24 bit"));
			checkDVD = AddCheck("Create a DVD compliant stream (MPEG-2)");
			comboEncoder.SelectedIndexChanged += new EventHandler(comboEncoder_SelectedIndexChanged);
		}

		public void LoadData()
		{
			Settings s = Settings.CurrentSettings;
			checkEncode.Checked = s.EncodeMode;
			FillTools(comboEncoder, true, s.UsedEncoderInfo);
			numBitrate.Value = s.Encode_Bitrate;
			comboColor.SelectedIndex = s.TempAVIColorEncoding == ConversionType.YV12 ? 0 : 1;
			checkDVD.Checked = s.CreateDVDCompliantStream;
		}

		public void UnLoadData()
		{
			Settings s = Settings.CurrentSettings;
			s.EncodeMode = checkEncode.Checked;
			s.UsedEncoderInfo = SelectedTool(comboEncoder);
			s.Encode_Bitrate = (int)numBitrate.Value;
			s.TempAVIColorEncoding = ColorTypes[comboColor.SelectedIndex];
			s.CreateDVDCompliantStream = checkDVD.Checked;
		}

		private void comboEncoder_SelectedIndexChanged(object sender, EventArgs e)
		{
			butConfig.Enabled = HasConfig(SelectedTool(comboEncoder));
		}

		private void butConfig_Click(object sender, EventArgs e)
		{
			ConfigureTool(SelectedTool(comboEncoder));
		}
	}
}
