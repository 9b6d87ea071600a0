/*
 * Settings page for the chapter options of Settings.CurrentSettings. LoadData copies the stored
 * values into the automatic-chapter switch, the minute count and one check box per chapter file
 * format, and UnLoadData copies them back. The minute field is enabled only while automatic
 * chapters are checked; the CheckedChanged handler and LoadData both keep it in step.
 */
using System;
using System.Windows.Forms;
using Configuration;

namespace GUI
{
	/// <summary>
	/// Page of the chapters: automatic chapters every n minutes, and the chapter files the cut
	/// writes beside the video.
	/// </summary>
	public class ChapterControl : SettingsPage
	{
		private CheckBox checkAuto;
		private NumericUpDown numMinutes;
		private CheckBox checkIfoEdit;
		private CheckBox checkMaestro;
		private CheckBox checkScenarist;
		private CheckBox checkCCE;
		private CheckBox checkDVDAuthor;
		private CheckBox checkOGG;

		public ChapterControl()
		{
			checkAuto = AddCheck("Create chapters automatically");
			numMinutes = AddRow("Minutes between chapters:", NewNumeric(1, 60));
			Label head = new Label();
			head.Text = "Chapter files written beside the cut:";
			head.Width = 460;
			AddRow(null, head);
			checkIfoEdit = AddCheck("IfoEdit cell times (.celltimes.txt)");
			checkMaestro = AddCheck("DVD Maestro (.maestro.chp)");
			checkScenarist = AddCheck("Scenarist (.scenarist.txt)");
			checkCCE = AddCheck("CCE (.cce.txt)");
			checkDVDAuthor = AddCheck("dvdauthor (.dvdauthor.txt)");
			checkOGG = AddCheck("OGG (.ogg.txt)");
			checkAuto.CheckedChanged += new EventHandler(checkAuto_CheckedChanged);
		}

		public void LoadData()
		{
			Settings s = Settings.CurrentSettings;
			checkAuto.Checked = s.AutoCreateChapters;
			// Assigning a NumericUpDown a Value outside its Minimum..Maximum throws, so the stored
			// minutes must fit the field's bounds.
			numMinutes.Value = s.AutoChaptersValue;
			// This is set here as well because assigning Checked the value it already has raises
			// no CheckedChanged. Relying on the handler alone would leave the field enabled when
			// the stored setting is off.
			numMinutes.Enabled = checkAuto.Checked;
			checkIfoEdit.Checked = s.IfoEditChapters;
			checkMaestro.Checked = s.MaestroChapters;
			checkScenarist.Checked = s.ScenaristChapters;
			checkCCE.Checked = s.CCEChapters;
			checkDVDAuthor.Checked = s.DVDAuthorChapters;
			checkOGG.Checked = s.OGGChapters;
		}

		/// <summary>
		/// This writes only into the in-memory settings; they reach disk through CommitChanges,
		/// which CMMain calls when the main window closes.
		/// </summary>
		public void UnLoadData()
		{
			Settings s = Settings.CurrentSettings;
			s.AutoCreateChapters = checkAuto.Checked;
			s.AutoChaptersValue = (int)numMinutes.Value;
			s.IfoEditChapters = checkIfoEdit.Checked;
			s.MaestroChapters = checkMaestro.Checked;
			s.ScenaristChapters = checkScenarist.Checked;
			s.CCEChapters = checkCCE.Checked;
			s.DVDAuthorChapters = checkDVDAuthor.Checked;
			s.OGGChapters = checkOGG.Checked;
		}

		private void checkAuto_CheckedChanged(object sender, EventArgs e)
		{
			numMinutes.Enabled = checkAuto.Checked;
		}
	}
}
