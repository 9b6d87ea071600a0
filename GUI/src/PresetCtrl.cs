using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Configuration;
using StringResources;

namespace GUI
{
	/// <summary>
	/// Page of the named presets of the main window's layout: saves the current layout under a new
	/// name and deletes stored ones. The changes are kept until UnLoadData (OK) applies them.
	/// </summary>
	public class PresetCtrl : SettingsPage
	{
		private TextBox tbName;
		private ListBox listPresets;
		private Settings.GUIPresetData guiData;
		private ArrayList saved = new ArrayList();
		private ArrayList deleted = new ArrayList();

		public PresetCtrl()
		{
			tbName = new TextBox();
			tbName.Width = 200;
			AddRow("Save the window layout as:", tbName, NewButton("Save", new EventHandler(butSave_Click)));
			listPresets = new ListBox();
			listPresets.Size = new Size(200, 160);
			AddRow("Stored presets:", listPresets, NewButton("Delete", new EventHandler(butDelete_Click)));
		}

		/// <summary>
		/// Takes the current layout of the main window, the one a new preset stores.
		/// </summary>
		public void LoadData(Settings.GUIPresetData data)
		{
			guiData = data;
			listPresets.Items.Clear();
			listPresets.Items.AddRange(Settings.CurrentSettings.GUIPresetNames.ToArray());
		}

		/// <summary>
		/// Deletes before it saves, so a preset deleted and saved again under its name is replaced.
		/// </summary>
		public void UnLoadData()
		{
			foreach (string name in deleted)
				Settings.CurrentSettings.DeleteGUIPreset(name);
			foreach (string name in saved)
				Settings.CurrentSettings.SaveGUIPreset(name, guiData);
		}

		private void butSave_Click(object sender, EventArgs e)
		{
			string name = tbName.Text.Trim();
			if (name == String.Empty)
				return;
			if (listPresets.Items.Contains(name))
			{
				MessageBox.Show(Resource.CurrentResource["PRESET_EXISTS"], FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			listPresets.Items.Add(name);
			saved.Add(name);
			tbName.Text = String.Empty;
		}

		private void butDelete_Click(object sender, EventArgs e)
		{
			string name = (string)listPresets.SelectedItem;
			if (name == null)
				return;
			listPresets.Items.Remove(name);
			if (saved.Contains(name))
				saved.Remove(name);
			else
				deleted.Add(name);
		}
	}
}
