using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Configuration;
using GUI;

namespace Tests
{
	/// <summary>
	/// The pages of the settings and cut dialogs: what LoadData shows, UnLoadData writes back to
	/// Settings.CurrentSettings. Each test restores what it changes through a page loaded before.
	/// </summary>
	[Collection("GUI")]
	public class SettingsPageTests
	{
		readonly MainWindow w;

		public SettingsPageTests(MainWindow w)
		{
			this.w = w;
		}

		/// <summary>
		/// Invokes a private event handler by name with a null sender, as the form would. A wrong
		/// name gives null from GetMethod, so Invoke then fails.
		/// </summary>
		static void Call(object page, string handler, EventArgs e)
		{
			page.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, e });
		}

		[Fact]
		public void CutPageWritesBackWhatItShows()
		{
			Settings s = Settings.CurrentSettings;
			w.Run(delegate
			{
				// Snapshot of the settings as they were, written back in finally so later tests
				// see them unchanged.
				CutParamControl before = new CutParamControl();
				before.LoadData();
				try
				{
					s.FirstSequence = 2;
					s.SDEaction = SDEAction.Remove;
					s.NewAspectRation = 3;
					s.CreateD2VFile = true;
					s.D2VFileType = "DGIndex V99";
					// This page shows the values set just above.
					CutParamControl page = new CutParamControl();
					page.LoadData();
					// Clearing the settings after LoadData proves that UnLoadData writes the
					// page's values, not what it read.
					s.FirstSequence = 0;
					s.SDEaction = SDEAction.DontModify;
					s.NewAspectRation = 0;
					s.CreateD2VFile = false;
					page.UnLoadData();

					Assert.Equal(2, s.FirstSequence);
					Assert.Equal(SDEAction.Remove, s.SDEaction);
					Assert.Equal(3, s.NewAspectRation);
					Assert.True(s.CreateD2VFile);
					// a type the d2v writers don't know is written by the V13 writer, and shown so
					Assert.Equal("DGIndex V13", s.D2VFileType);
				}
				finally
				{
					before.UnLoadData();
				}
			});
		}

		[Fact]
		public void EncodingAndMuxingPagesListTheirPlugInsOfConfigXml()
		{
			Settings s = Settings.CurrentSettings;
			w.Run(delegate
			{
				EncodingControl encoding = new EncodingControl();
				MuxingControl muxing = new MuxingControl();
				encoding.LoadData();
				muxing.LoadData();
				ComboBox encoders = MainWindow.Field<ComboBox>(encoding, "comboEncoder");
				ComboBox muxers = MainWindow.Field<ComboBox>(muxing, "comboMuxer");
				try
				{
					// The lists come from config.xml, with "(none)" first for no plug-in.
					Assert.Equal(new object[] { "(none)", "QuEnc", "TMPGEnc" }, new ArrayList(encoders.Items).ToArray());
					Assert.Equal(new object[] { "(none)", "ImagoMPG-Muxer" }, new ArrayList(muxers.Items).ToArray());
					encoders.SelectedItem = "TMPGEnc";
					// every plug-in of config.xml names its settings form
					Assert.True(MainWindow.Field<Button>(encoding, "butConfig").Enabled);
					encoding.UnLoadData();
					Assert.Equal("TMPGEnc", s.UsedEncoderInfo.DisplayName);

					// Index 0, "(none)", disables the config button and clears UsedEncoderInfo.
					encoders.SelectedIndex = 0;
					Assert.False(MainWindow.Field<Button>(encoding, "butConfig").Enabled);
					encoding.UnLoadData();
					Assert.Null(s.UsedEncoderInfo);
				}
				finally
				{
					s.UsedEncoderInfo = null;
				}
			});
		}

		[Fact]
		public void MuxPageMakesTheShownFolderTheMuxFolder()
		{
			Settings s = Settings.CurrentSettings;
			// Kept to restore the shared list in finally.
			ArrayList recent = s.MRUMuxPathEntries;
			ArrayList messages = w.Run(delegate
			{
				try
				{
					// The page shows the first recent folder.
					s.MRUMuxPathEntries = new ArrayList(new string[] { w.Dir, "/b" });
					MuxingControl page = new MuxingControl();
					Form host = new Form();
					host.Controls.Add(page);
					page.LoadData();
					ComboBox folder = MainWindow.Field<ComboBox>(page, "comboFolder");
					Assert.Equal(w.Dir, folder.Text);

					folder.Text = "/b";
					page.UnLoadData();
					Assert.Equal("/b", s.MuxOutputFolder);
					// The chosen folder moves to the front of the recent list, and no second copy
					// of it is added.
					Assert.Equal(new object[] { "/b", w.Dir }, s.MRUMuxPathEntries.ToArray());

					// a missing folder is told; it keeps the focus only while the cut dialog closes
					folder.Text = Path.Combine(w.Dir, "missing");
					// The same args object serves both calls, and the first call must leave Cancel
					// false.
					CancelEventArgs e = new CancelEventArgs();
					Call(page, "comboFolder_Validating", e);
					Assert.False(e.Cancel);
					page.ValidateCancel = true;
					Call(page, "comboFolder_Validating", e);
					Assert.True(e.Cancel);
					host.Dispose();
				}
				finally
				{
					s.MRUMuxPathEntries = recent;
				}
			});
			// Both validations report the missing folder, whether or not they cancel.
			Assert.Equal(2, messages.Count);
			Assert.Equal(StringResources.Resource.CurrentResource.FormatMessage("PATH_NOT_EXIST", Path.Combine(w.Dir, "missing")), messages[0]);
		}

		[Fact]
		public void PresetPageStoresAndDeletesOnlyOnUnLoad()
		{
			Settings s = Settings.CurrentSettings;
			ArrayList messages = w.Run(delegate
			{
				// This preset is stored before the page opens, so saving under its name again must
				// be refused.
				s.SaveGUIPreset("old", null);
				PresetCtrl page = new PresetCtrl();
				Form host = new Form();
				host.Controls.Add(page);
				page.LoadData(new Settings.GUIPresetData());
				TextBox name = MainWindow.Field<TextBox>(page, "tbName");
				ListBox list = MainWindow.Field<ListBox>(page, "listPresets");

				name.Text = "new";
				Call(page, "butSave_Click", EventArgs.Empty);
				name.Text = "old";
				// Refused with PRESET_EXISTS, the only message of this test.
				Call(page, "butSave_Click", EventArgs.Empty);
				list.SelectedItem = "old";
				Call(page, "butDelete_Click", EventArgs.Empty);
				Assert.Equal(new object[] { "new" }, new ArrayList(list.Items).ToArray());
				// Until UnLoadData only the list changes: Settings still has the old preset and
				// not the new one.
				Assert.Equal(new object[] { "old" }, s.GUIPresetNames.ToArray());

				// UnLoadData applies both the save and the delete.
				page.UnLoadData();
				Assert.Equal(new object[] { "new" }, s.GUIPresetNames.ToArray());
				// Leaves the shared settings without the test's preset.
				s.DeleteGUIPreset("new");
				host.Dispose();
			});
			Assert.Equal(new object[] { StringResources.Resource.CurrentResource["PRESET_EXISTS"] }, messages.ToArray());
		}
	}
}
