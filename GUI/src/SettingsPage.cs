using System;
using System.Drawing;
using System.Windows.Forms;
using Configuration;
using Configuration.data;

namespace GUI
{
	/// <summary>
	/// Base of the pages SettingsDialog and CutDialog host: it fills its tab or panel and lays its
	/// controls out in rows, the label on the left and the fields beside it.
	/// </summary>
	public class SettingsPage : UserControl
	{
		private const string NoTool = "(none)";
		private int top = 8;

		public SettingsPage()
		{
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Adds a row below the last one and returns its first field. Without a label the fields
		/// start at the left margin.
		/// </summary>
		protected T AddRow<T>(string label, T field, params Control[] more) where T : Control
		{
			int left = 8;
			if (label != null)
			{
				Label l = new Label();
				l.Text = label;
				l.SetBounds(left, top + 3, 180, 20);
				Controls.Add(l);
				left = 192;
			}
			Control[] fields = new Control[more.Length + 1];
			fields[0] = field;
			more.CopyTo(fields, 1);
			foreach (Control c in fields)
			{
				c.Location = new Point(left, top);
				Controls.Add(c);
				left += c.Width + 6;
			}
			top += 27;
			return field;
		}

		protected CheckBox AddCheck(string text)
		{
			CheckBox c = new CheckBox();
			c.Text = text;
			c.Width = 460;
			return AddRow(null, c);
		}

		protected static ComboBox NewCombo(int width, params object[] items)
		{
			ComboBox c = new ComboBox();
			c.DropDownStyle = ComboBoxStyle.DropDownList;
			c.Width = width;
			c.Items.AddRange(items);
			return c;
		}

		protected static NumericUpDown NewNumeric(int min, int max)
		{
			NumericUpDown n = new NumericUpDown();
			n.Minimum = min;
			n.Maximum = max;
			n.Width = 80;
			return n;
		}

		protected static Button NewButton(string text, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.Width = 90;
			b.Click += click;
			return b;
		}

		#region plug-ins of config.xml
		/// <summary>
		/// Lists the encoders (ToolType "encoder") or the muxers (any other type, as in
		/// GUIHelper.CallExternalTool) after a "none" entry, and selects the one in use.
		/// </summary>
		protected static void FillTools(ComboBox combo, bool encoders, ExternalToolProviderData.ConfigurationRow used)
		{
			combo.Items.Clear();
			combo.Items.Add(NoTool);
			foreach (ExternalToolProviderData.ConfigurationRow row in Settings.CurrentSettings.ExternalTools.Configuration)
				if ((row.ToolType == "encoder") == encoders)
					combo.Items.Add(row.DisplayName);
			combo.SelectedIndex = used == null ? 0 : Math.Max(0, combo.Items.IndexOf(used.DisplayName));
		}

		/// <summary>
		/// The selected plug-in, or null for "none".
		/// </summary>
		protected static ExternalToolProviderData.ConfigurationRow SelectedTool(ComboBox combo)
		{
			return combo.SelectedIndex > 0 ? Settings.CurrentSettings.ExternalTools.Configuration.FindByDisplayName((string)combo.SelectedItem) : null;
		}

		/// <summary>
		/// Only an assembly plug-in that names a ConfigMethod has a settings form of its own.
		/// </summary>
		protected static bool HasConfig(ExternalToolProviderData.ConfigurationRow row)
		{
			return row != null && row.IsAssembly && !row.IsConfigMethodNull();
		}

		/// <summary>
		/// Loads the plug-in as GUIHelper.CallExternalTool does, hands it this page's form as owner
		/// and opens its settings form through its ConfigMethod.
		/// </summary>
		protected void ConfigureTool(ExternalToolProviderData.ConfigurationRow row)
		{
			AppDomain codeDomain = AppDomain.CurrentDomain;
			codeDomain.AppendPrivatePath(row.ToolType == "encoder" ? @"Provider\encode" : @"Provider\mux");
			try
			{
				object entryLib = codeDomain.Load(row.Executive).CreateInstance(row.ClassName);
				if (!row.IsSetOwnerWindowMethodNull())
					entryLib.GetType().GetMethod(row.SetOwnerWindowMethod).Invoke(entryLib, new object[] { FindForm() });
				entryLib.GetType().GetMethod(row.ConfigMethod).Invoke(entryLib, null);
			}
			finally
			{
				codeDomain.ClearPrivatePath();
			}
		}
		#endregion
	}
}
