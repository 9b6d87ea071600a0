/*
 * Keeps the muxer settings in one static SettingsData table that is shared by every Settings
 * instance and by the static properties the mux step reads. The static constructor loads the table
 * once from an XML file in the user's application-data folder. Each property looks up a key and
 * adds a row with a default when the key is missing. The dialog fills its controls from those
 * properties on Load. OK writes the controls back to the table and saves the file.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ImagoMPGMuxerProvider
{
	/// <summary>
	/// Zusammenfassung für Settings.
	/// </summary>
	public class Settings : System.Windows.Forms.Form
	{
		#region Variablen
		static private string settingsXml;
		static private SettingsData data;
		#endregion

		#region Konstruktor
		static Settings ()
		{
			data = new SettingsData ();
			settingsXml = Path.Combine (SettingsPath, "ImagoMPGMuxerProvider.settings.xml");

			// read data, when settings file exists
			if (File.Exists (settingsXml))
			{
				// read data from file
				data.ReadXml (settingsXml);
				// Accepting right after ReadXml marks the loaded rows unchanged, so HasChanges
				// reports only edits made later.
				data.AcceptChanges ();
			}
		}

		public Settings()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designer
			//
			InitializeComponent();
		}
		#endregion

		#region Profile
		/// <summary>
		/// Path to Cuttermaran settings
		/// </summary>
		static private string SettingsPath
		{
			get
			{
				// Reading this property creates the folder if it is absent, so the static
				// constructor always gets a directory it can save into later.
				string settingsPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData), "Cuttermaran");
				
				if (!Directory.Exists (settingsPath))
				{
					Directory.CreateDirectory (settingsPath);
				}

				return settingsPath;
			}
		}

		static private string LocalPath
		{
			get
			{
				// The default muxer path is resolved next to the assembly that contains Connector.
				return Path.GetDirectoryName (System.Reflection.Assembly.GetAssembly (typeof(Connector)).Location);
			}
		}

		static private SettingsData.ConfigurationValueRow GetValueRow (string name, string defaultValue)
		{
			SettingsData.ConfigurationValueRow row = data.ConfigurationValue.FindBykey (name);

			// A missing key gets a row holding the default, which leaves the table changed, so the
			// next CommitChanges also writes these defaults to the file.
			if (row == null)
			{
				row = data.ConfigurationValue.NewConfigurationValueRow ();
				row.key = name;
				row.value = defaultValue;
				
				data.ConfigurationValue.AddConfigurationValueRow (row);
			}

			return row;
		}

		static public void CommitChanges ()
		{
			// Nothing is written unless a row was added or changed since the last accept.
			if (data.HasChanges ())
			{
				data.AcceptChanges ();
				data.WriteXml (settingsXml, XmlWriteMode.IgnoreSchema);
			}
		}

		static private void SetValueRow (string name, string Value)
		{
			SettingsData.ConfigurationValueRow row = data.ConfigurationValue.FindBykey (name);

			if (row == null)
			{
				data.ConfigurationValue.AddConfigurationValueRow (name, Value);
			}
			else
			{
				// Assigning only on a real difference keeps an unchanged value from marking its
				// row modified.
				if (row.value != Value)
				{
					row.value = Value;
				}
			}
		}
		#endregion

		#region Properties
		static public string MuxerPath
		{
			get { return GetValueRow ("MuxerPath", Path.Combine (LocalPath, "ImagoMPEG-Muxer.exe")).value; }
		}

		static public string OutputType
		{
			get { return GetValueRow ("OutputType", "MPG").value; }
		}

		static public bool SilentMode
		{
			// The dialog stores Checked.ToString(), which gives "True" or "False"; bool.Parse
			// accepts either regardless of case.
			get { return bool.Parse (GetValueRow ("SilentMode", "false").value); }
		}
		#endregion

		#region Eventhandler
		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butFindMuxer;
		private System.Windows.Forms.OpenFileDialog openMuxer;
		private System.Windows.Forms.TextBox tbmuxer;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.CheckBox checkSilentMode;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Settings));
			this.butFindMuxer = new System.Windows.Forms.Button();
			this.tbmuxer = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.butCancel = new System.Windows.Forms.Button();
			this.butOK = new System.Windows.Forms.Button();
			this.openMuxer = new System.Windows.Forms.OpenFileDialog();
			this.label1 = new System.Windows.Forms.Label();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.checkSilentMode = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// butFindMuxer
			// 
			this.butFindMuxer.AccessibleDescription = resources.GetString("butFindMuxer.AccessibleDescription");
			this.butFindMuxer.AccessibleName = resources.GetString("butFindMuxer.AccessibleName");
			this.butFindMuxer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butFindMuxer.Anchor")));
			this.butFindMuxer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butFindMuxer.BackgroundImage")));
			this.butFindMuxer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butFindMuxer.Dock")));
			this.butFindMuxer.Enabled = ((bool)(resources.GetObject("butFindMuxer.Enabled")));
			this.butFindMuxer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butFindMuxer.FlatStyle")));
			this.butFindMuxer.Font = ((System.Drawing.Font)(resources.GetObject("butFindMuxer.Font")));
			this.butFindMuxer.Image = ((System.Drawing.Image)(resources.GetObject("butFindMuxer.Image")));
			this.butFindMuxer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butFindMuxer.ImageAlign")));
			this.butFindMuxer.ImageIndex = ((int)(resources.GetObject("butFindMuxer.ImageIndex")));
			this.butFindMuxer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butFindMuxer.ImeMode")));
			this.butFindMuxer.Location = ((System.Drawing.Point)(resources.GetObject("butFindMuxer.Location")));
			this.butFindMuxer.Name = "butFindMuxer";
			this.butFindMuxer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butFindMuxer.RightToLeft")));
			this.butFindMuxer.Size = ((System.Drawing.Size)(resources.GetObject("butFindMuxer.Size")));
			this.butFindMuxer.TabIndex = ((int)(resources.GetObject("butFindMuxer.TabIndex")));
			this.butFindMuxer.Text = resources.GetString("butFindMuxer.Text");
			this.butFindMuxer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butFindMuxer.TextAlign")));
			this.butFindMuxer.Visible = ((bool)(resources.GetObject("butFindMuxer.Visible")));
			this.butFindMuxer.Click += new System.EventHandler(this.butFindMuxer_Click);
			// 
			// tbmuxer
			// 
			this.tbmuxer.AccessibleDescription = resources.GetString("tbmuxer.AccessibleDescription");
			this.tbmuxer.AccessibleName = resources.GetString("tbmuxer.AccessibleName");
			this.tbmuxer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbmuxer.Anchor")));
			this.tbmuxer.AutoSize = ((bool)(resources.GetObject("tbmuxer.AutoSize")));
			this.tbmuxer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbmuxer.BackgroundImage")));
			this.tbmuxer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbmuxer.Dock")));
			this.tbmuxer.Enabled = ((bool)(resources.GetObject("tbmuxer.Enabled")));
			this.tbmuxer.Font = ((System.Drawing.Font)(resources.GetObject("tbmuxer.Font")));
			this.tbmuxer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbmuxer.ImeMode")));
			this.tbmuxer.Location = ((System.Drawing.Point)(resources.GetObject("tbmuxer.Location")));
			this.tbmuxer.MaxLength = ((int)(resources.GetObject("tbmuxer.MaxLength")));
			this.tbmuxer.Multiline = ((bool)(resources.GetObject("tbmuxer.Multiline")));
			this.tbmuxer.Name = "tbmuxer";
			this.tbmuxer.PasswordChar = ((char)(resources.GetObject("tbmuxer.PasswordChar")));
			this.tbmuxer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbmuxer.RightToLeft")));
			this.tbmuxer.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbmuxer.ScrollBars")));
			this.tbmuxer.Size = ((System.Drawing.Size)(resources.GetObject("tbmuxer.Size")));
			this.tbmuxer.TabIndex = ((int)(resources.GetObject("tbmuxer.TabIndex")));
			this.tbmuxer.Text = resources.GetString("tbmuxer.Text");
			this.tbmuxer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbmuxer.TextAlign")));
			this.tbmuxer.Visible = ((bool)(resources.GetObject("tbmuxer.Visible")));
			this.tbmuxer.WordWrap = ((bool)(resources.GetObject("tbmuxer.WordWrap")));
			// 
			// label11
			// 
			this.label11.AccessibleDescription = resources.GetString("label11.AccessibleDescription");
			this.label11.AccessibleName = resources.GetString("label11.AccessibleName");
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label11.Anchor")));
			this.label11.AutoSize = ((bool)(resources.GetObject("label11.AutoSize")));
			this.label11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label11.Dock")));
			this.label11.Enabled = ((bool)(resources.GetObject("label11.Enabled")));
			this.label11.Font = ((System.Drawing.Font)(resources.GetObject("label11.Font")));
			this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
			this.label11.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.ImageAlign")));
			this.label11.ImageIndex = ((int)(resources.GetObject("label11.ImageIndex")));
			this.label11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label11.ImeMode")));
			this.label11.Location = ((System.Drawing.Point)(resources.GetObject("label11.Location")));
			this.label11.Name = "label11";
			this.label11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label11.RightToLeft")));
			this.label11.Size = ((System.Drawing.Size)(resources.GetObject("label11.Size")));
			this.label11.TabIndex = ((int)(resources.GetObject("label11.TabIndex")));
			this.label11.Text = resources.GetString("label11.Text");
			this.label11.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.TextAlign")));
			this.label11.Visible = ((bool)(resources.GetObject("label11.Visible")));
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = resources.GetString("butCancel.AccessibleDescription");
			this.butCancel.AccessibleName = resources.GetString("butCancel.AccessibleName");
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butCancel.Anchor")));
			this.butCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butCancel.BackgroundImage")));
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butCancel.Dock")));
			this.butCancel.Enabled = ((bool)(resources.GetObject("butCancel.Enabled")));
			this.butCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butCancel.FlatStyle")));
			this.butCancel.Font = ((System.Drawing.Font)(resources.GetObject("butCancel.Font")));
			this.butCancel.Image = ((System.Drawing.Image)(resources.GetObject("butCancel.Image")));
			this.butCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butCancel.ImageAlign")));
			this.butCancel.ImageIndex = ((int)(resources.GetObject("butCancel.ImageIndex")));
			this.butCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butCancel.ImeMode")));
			this.butCancel.Location = ((System.Drawing.Point)(resources.GetObject("butCancel.Location")));
			this.butCancel.Name = "butCancel";
			this.butCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butCancel.RightToLeft")));
			this.butCancel.Size = ((System.Drawing.Size)(resources.GetObject("butCancel.Size")));
			this.butCancel.TabIndex = ((int)(resources.GetObject("butCancel.TabIndex")));
			this.butCancel.Text = resources.GetString("butCancel.Text");
			this.butCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butCancel.TextAlign")));
			this.butCancel.Visible = ((bool)(resources.GetObject("butCancel.Visible")));
			// 
			// butOK
			// 
			this.butOK.AccessibleDescription = resources.GetString("butOK.AccessibleDescription");
			this.butOK.AccessibleName = resources.GetString("butOK.AccessibleName");
			this.butOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butOK.Anchor")));
			this.butOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butOK.BackgroundImage")));
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butOK.Dock")));
			this.butOK.Enabled = ((bool)(resources.GetObject("butOK.Enabled")));
			this.butOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butOK.FlatStyle")));
			this.butOK.Font = ((System.Drawing.Font)(resources.GetObject("butOK.Font")));
			this.butOK.Image = ((System.Drawing.Image)(resources.GetObject("butOK.Image")));
			this.butOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butOK.ImageAlign")));
			this.butOK.ImageIndex = ((int)(resources.GetObject("butOK.ImageIndex")));
			this.butOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("butOK.ImeMode")));
			this.butOK.Location = ((System.Drawing.Point)(resources.GetObject("butOK.Location")));
			this.butOK.Name = "butOK";
			this.butOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("butOK.RightToLeft")));
			this.butOK.Size = ((System.Drawing.Size)(resources.GetObject("butOK.Size")));
			this.butOK.TabIndex = ((int)(resources.GetObject("butOK.TabIndex")));
			this.butOK.Text = resources.GetString("butOK.Text");
			this.butOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("butOK.TextAlign")));
			this.butOK.Visible = ((bool)(resources.GetObject("butOK.Visible")));
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// openMuxer
			// 
			this.openMuxer.DefaultExt = "exe";
			this.openMuxer.Filter = resources.GetString("openMuxer.Filter");
			this.openMuxer.Title = resources.GetString("openMuxer.Title");
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// comboType
			// 
			this.comboType.AccessibleDescription = resources.GetString("comboType.AccessibleDescription");
			this.comboType.AccessibleName = resources.GetString("comboType.AccessibleName");
			this.comboType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboType.Anchor")));
			this.comboType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboType.BackgroundImage")));
			this.comboType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboType.Dock")));
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.Enabled = ((bool)(resources.GetObject("comboType.Enabled")));
			this.comboType.Font = ((System.Drawing.Font)(resources.GetObject("comboType.Font")));
			this.comboType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboType.ImeMode")));
			this.comboType.IntegralHeight = ((bool)(resources.GetObject("comboType.IntegralHeight")));
			this.comboType.ItemHeight = ((int)(resources.GetObject("comboType.ItemHeight")));
			this.comboType.Items.AddRange(new object[] {
														   resources.GetString("comboType.Items"),
														   resources.GetString("comboType.Items1"),
														   resources.GetString("comboType.Items2")});
			this.comboType.Location = ((System.Drawing.Point)(resources.GetObject("comboType.Location")));
			this.comboType.MaxDropDownItems = ((int)(resources.GetObject("comboType.MaxDropDownItems")));
			this.comboType.MaxLength = ((int)(resources.GetObject("comboType.MaxLength")));
			this.comboType.Name = "comboType";
			this.comboType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboType.RightToLeft")));
			this.comboType.Size = ((System.Drawing.Size)(resources.GetObject("comboType.Size")));
			this.comboType.TabIndex = ((int)(resources.GetObject("comboType.TabIndex")));
			this.comboType.Text = resources.GetString("comboType.Text");
			this.comboType.Visible = ((bool)(resources.GetObject("comboType.Visible")));
			// 
			// checkSilentMode
			// 
			this.checkSilentMode.AccessibleDescription = resources.GetString("checkSilentMode.AccessibleDescription");
			this.checkSilentMode.AccessibleName = resources.GetString("checkSilentMode.AccessibleName");
			this.checkSilentMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkSilentMode.Anchor")));
			this.checkSilentMode.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkSilentMode.Appearance")));
			this.checkSilentMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkSilentMode.BackgroundImage")));
			this.checkSilentMode.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkSilentMode.CheckAlign")));
			this.checkSilentMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkSilentMode.Dock")));
			this.checkSilentMode.Enabled = ((bool)(resources.GetObject("checkSilentMode.Enabled")));
			this.checkSilentMode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkSilentMode.FlatStyle")));
			this.checkSilentMode.Font = ((System.Drawing.Font)(resources.GetObject("checkSilentMode.Font")));
			this.checkSilentMode.Image = ((System.Drawing.Image)(resources.GetObject("checkSilentMode.Image")));
			this.checkSilentMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkSilentMode.ImageAlign")));
			this.checkSilentMode.ImageIndex = ((int)(resources.GetObject("checkSilentMode.ImageIndex")));
			this.checkSilentMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkSilentMode.ImeMode")));
			this.checkSilentMode.Location = ((System.Drawing.Point)(resources.GetObject("checkSilentMode.Location")));
			this.checkSilentMode.Name = "checkSilentMode";
			this.checkSilentMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkSilentMode.RightToLeft")));
			this.checkSilentMode.Size = ((System.Drawing.Size)(resources.GetObject("checkSilentMode.Size")));
			this.checkSilentMode.TabIndex = ((int)(resources.GetObject("checkSilentMode.TabIndex")));
			this.checkSilentMode.Text = resources.GetString("checkSilentMode.Text");
			this.checkSilentMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkSilentMode.TextAlign")));
			this.checkSilentMode.Visible = ((bool)(resources.GetObject("checkSilentMode.Visible")));
			// 
			// Settings
			// 
			this.AcceptButton = this.butOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.butCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.checkSilentMode);
			this.Controls.Add(this.comboType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
			this.Controls.Add(this.butFindMuxer);
			this.Controls.Add(this.tbmuxer);
			this.Controls.Add(this.label11);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Settings";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.Settings_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void butFindMuxer_Click(object sender, System.EventArgs e)
		{
			openMuxer.FileName = tbmuxer.Text;
			if (openMuxer.ShowDialog (this) == DialogResult.OK)
			{
				tbmuxer.Text = openMuxer.FileName;
			}
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// muxer path
			SetValueRow ("MuxerPath", tbmuxer.Text);

			// output type
			SetValueRow ("OutputType", comboType.SelectedIndex.ToString ());

			// silent mode
			SetValueRow ("SilentMode", checkSilentMode.Checked.ToString ());

			// butOK carries DialogResult.OK, so the dialog closes after this handler has saved.
			CommitChanges ();
		}

		private void Settings_Load(object sender, System.EventArgs e)
		{
			checkSilentMode.Checked = SilentMode;
			tbmuxer.Text = MuxerPath;

			int selectedIndex = -1;

			try
			{
				// The default "MPG" is not a number, so Parse throws, the empty catch ignores it,
				// and the index stays -1; with three items, -1 or 5 both select item 0.
				selectedIndex = int.Parse (OutputType);
			}
			catch {}

			if ((selectedIndex >= 0) && (selectedIndex < comboType.Items.Count))
			{
				comboType.SelectedIndex = selectedIndex;
			}
			else
			{
				comboType.SelectedIndex = 0;
			}
		}
	}
}
