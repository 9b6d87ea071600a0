using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Configuration;
using StringResources;

namespace GUI
{
	/// <summary>
	/// Page of the multiplexing: whether the cut is multiplexed, by which muxer plug-in of
	/// config.xml (whose own settings form it opens), for which MPEG-2 target, into which folder
	/// (the recent mux folders, most recent first), and what happens around it.
	/// </summary>
	public class MuxingControl : SettingsPage
	{
		private CheckBox checkMux;
		private ComboBox comboMuxer;
		private Button butConfig;
		private ComboBox comboTarget;
		private ComboBox comboFolder;
		private CheckBox checkPause;
		private CheckBox checkDeleteES;
		private FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
		private MRUPathManager recentMuxPaths = new MRUPathManager();
		private bool validateCancel = false;

		public MuxingControl()
		{
			checkMux = AddCheck("Multiplex the cut video and audio");
			comboMuxer = AddRow("Multiplexer:", NewCombo(200), butConfig = NewButton("Settings...", new EventHandler(butConfig_Click)));
			// MPEG2MuxTarget is the index; the muxer gets it plus one (MuxType 0 is MPEG-1).
			comboTarget = AddRow("MPEG-2 target:", NewCombo(200, "MPEG-2", "SVCD", "DVD"));
			comboFolder = NewCombo(200);
			comboFolder.DropDownStyle = ComboBoxStyle.DropDown;
			Button butFolder = NewButton("...", new EventHandler(butFolder_Click));
			butFolder.Width = 30;
			AddRow("Output folder:", comboFolder, butFolder);
			checkPause = AddCheck("Pause in the multiplexer (no unattended run)");
			checkDeleteES = AddCheck("Delete the elementary streams after multiplexing");
			comboMuxer.SelectedIndexChanged += new EventHandler(comboMuxer_SelectedIndexChanged);
			comboFolder.Validating += new CancelEventHandler(comboFolder_Validating);
		}

		/// <summary>
		/// While set (as CutDialog sets it on closing), a missing folder keeps the focus.
		/// </summary>
		public bool ValidateCancel
		{
			set { validateCancel = value; }
		}

		public void LoadData()
		{
			Settings s = Settings.CurrentSettings;
			checkMux.Checked = s.MuxingMode;
			FillTools(comboMuxer, false, s.UsedMuxerInfo);
			comboTarget.SelectedIndex = s.MPEG2MuxTarget;
			// An empty list shows the folder the cut goes to then, the temporary folder.
			recentMuxPaths.Entries = s.MRUMuxPathEntries;
			if (recentMuxPaths.Entries.Count == 0)
				recentMuxPaths.AddItem(s.MuxOutputFolder);
			recentMuxPaths.FillRecentList(comboFolder);
			checkPause.Checked = s.MuxPause;
			checkDeleteES.Checked = s.OnMuxDeleteES;
		}

		public void UnLoadData()
		{
			Settings s = Settings.CurrentSettings;
			s.MuxingMode = checkMux.Checked;
			s.UsedMuxerInfo = SelectedTool(comboMuxer);
			s.MPEG2MuxTarget = comboTarget.SelectedIndex;
			// The folder shown becomes the most recent one, which MuxOutputFolder gives.
			if (comboFolder.Text.Trim() != String.Empty)
				recentMuxPaths.AddItem(comboFolder.Text);
			s.MRUMuxPathEntries = recentMuxPaths.Entries;
			s.MuxPause = checkPause.Checked;
			s.OnMuxDeleteES = checkDeleteES.Checked;
		}

		private void comboMuxer_SelectedIndexChanged(object sender, EventArgs e)
		{
			butConfig.Enabled = HasConfig(SelectedTool(comboMuxer));
		}

		private void butConfig_Click(object sender, EventArgs e)
		{
			ConfigureTool(SelectedTool(comboMuxer));
		}

		private void butFolder_Click(object sender, EventArgs e)
		{
			folderBrowser.SelectedPath = comboFolder.Text;
			if (folderBrowser.ShowDialog() == DialogResult.OK)
			{
				recentMuxPaths.AddItem(folderBrowser.SelectedPath);
				recentMuxPaths.FillRecentList(comboFolder);
			}
		}

		private void comboFolder_Validating(object sender, CancelEventArgs e)
		{
			// As CutDialog's output folder: an empty text is not checked, a missing folder is
			// told and blocks only while ValidateCancel is set.
			if (comboFolder.Text.Trim() != String.Empty && !Directory.Exists(comboFolder.Text))
			{
				MessageBox.Show(Resource.CurrentResource.FormatMessage("PATH_NOT_EXIST", comboFolder.Text), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				if (validateCancel)
					e.Cancel = true;
			}
		}
	}
}
