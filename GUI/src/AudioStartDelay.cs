/*
 * A fixed dialog for entering an audio start delay in milliseconds for a named audio file.
 * Validating the text box sets or clears an error on errorProviderDelay, and the Closing handler
 * refuses to close while that error is set. The Cancel button skips validation and clears the
 * error, so the dialog can still be dismissed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using StringResources;


namespace GUI
{
	public class AudioStartDelay : GUIBaseForm
	{
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.TextBox tbDelay;
		private System.Windows.Forms.Label ms;
		private System.Windows.Forms.ErrorProvider errorProviderDelay;
		private System.Windows.Forms.Label lblFile;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AudioStartDelay()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor
		/// geändert werden.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AudioStartDelay));
			this.butOK = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.lblFile = new System.Windows.Forms.Label();
			this.tbDelay = new System.Windows.Forms.TextBox();
			this.ms = new System.Windows.Forms.Label();
			this.errorProviderDelay = new System.Windows.Forms.ErrorProvider();
			this.SuspendLayout();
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
			this.errorProviderDelay.SetError(this.butOK, resources.GetString("butOK.Error"));
			this.butOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butOK.FlatStyle")));
			this.butOK.Font = ((System.Drawing.Font)(resources.GetObject("butOK.Font")));
			this.errorProviderDelay.SetIconAlignment(this.butOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butOK.IconAlignment"))));
			this.errorProviderDelay.SetIconPadding(this.butOK, ((int)(resources.GetObject("butOK.IconPadding"))));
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
			// 
			// butCancel
			// 
			this.butCancel.AccessibleDescription = resources.GetString("butCancel.AccessibleDescription");
			this.butCancel.AccessibleName = resources.GetString("butCancel.AccessibleName");
			this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("butCancel.Anchor")));
			this.butCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("butCancel.BackgroundImage")));
			this.butCancel.CausesValidation = false;
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("butCancel.Dock")));
			this.butCancel.Enabled = ((bool)(resources.GetObject("butCancel.Enabled")));
			this.errorProviderDelay.SetError(this.butCancel, resources.GetString("butCancel.Error"));
			this.butCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("butCancel.FlatStyle")));
			this.butCancel.Font = ((System.Drawing.Font)(resources.GetObject("butCancel.Font")));
			this.errorProviderDelay.SetIconAlignment(this.butCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("butCancel.IconAlignment"))));
			this.errorProviderDelay.SetIconPadding(this.butCancel, ((int)(resources.GetObject("butCancel.IconPadding"))));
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
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
			this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.errorProviderDelay.SetError(this.lblFile, resources.GetString("lblFile.Error"));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.errorProviderDelay.SetIconAlignment(this.lblFile, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFile.IconAlignment"))));
			this.errorProviderDelay.SetIconPadding(this.lblFile, ((int)(resources.GetObject("lblFile.IconPadding"))));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// tbDelay
			// 
			this.tbDelay.AccessibleDescription = resources.GetString("tbDelay.AccessibleDescription");
			this.tbDelay.AccessibleName = resources.GetString("tbDelay.AccessibleName");
			this.tbDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbDelay.Anchor")));
			this.tbDelay.AutoSize = ((bool)(resources.GetObject("tbDelay.AutoSize")));
			this.tbDelay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbDelay.BackgroundImage")));
			this.tbDelay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbDelay.Dock")));
			this.tbDelay.Enabled = ((bool)(resources.GetObject("tbDelay.Enabled")));
			this.errorProviderDelay.SetError(this.tbDelay, resources.GetString("tbDelay.Error"));
			this.tbDelay.Font = ((System.Drawing.Font)(resources.GetObject("tbDelay.Font")));
			this.errorProviderDelay.SetIconAlignment(this.tbDelay, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbDelay.IconAlignment"))));
			this.errorProviderDelay.SetIconPadding(this.tbDelay, ((int)(resources.GetObject("tbDelay.IconPadding"))));
			this.tbDelay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbDelay.ImeMode")));
			this.tbDelay.Location = ((System.Drawing.Point)(resources.GetObject("tbDelay.Location")));
			this.tbDelay.MaxLength = ((int)(resources.GetObject("tbDelay.MaxLength")));
			this.tbDelay.Multiline = ((bool)(resources.GetObject("tbDelay.Multiline")));
			this.tbDelay.Name = "tbDelay";
			this.tbDelay.PasswordChar = ((char)(resources.GetObject("tbDelay.PasswordChar")));
			this.tbDelay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbDelay.RightToLeft")));
			this.tbDelay.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbDelay.ScrollBars")));
			this.tbDelay.Size = ((System.Drawing.Size)(resources.GetObject("tbDelay.Size")));
			this.tbDelay.TabIndex = ((int)(resources.GetObject("tbDelay.TabIndex")));
			this.tbDelay.Text = resources.GetString("tbDelay.Text");
			this.tbDelay.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbDelay.TextAlign")));
			this.tbDelay.Visible = ((bool)(resources.GetObject("tbDelay.Visible")));
			this.tbDelay.WordWrap = ((bool)(resources.GetObject("tbDelay.WordWrap")));
			this.tbDelay.Validating += new System.ComponentModel.CancelEventHandler(this.tbDelay_Validating);
			// 
			// ms
			// 
			this.ms.AccessibleDescription = resources.GetString("ms.AccessibleDescription");
			this.ms.AccessibleName = resources.GetString("ms.AccessibleName");
			this.ms.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ms.Anchor")));
			this.ms.AutoSize = ((bool)(resources.GetObject("ms.AutoSize")));
			this.ms.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ms.Dock")));
			this.ms.Enabled = ((bool)(resources.GetObject("ms.Enabled")));
			this.errorProviderDelay.SetError(this.ms, resources.GetString("ms.Error"));
			this.ms.Font = ((System.Drawing.Font)(resources.GetObject("ms.Font")));
			this.errorProviderDelay.SetIconAlignment(this.ms, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ms.IconAlignment"))));
			this.errorProviderDelay.SetIconPadding(this.ms, ((int)(resources.GetObject("ms.IconPadding"))));
			this.ms.Image = ((System.Drawing.Image)(resources.GetObject("ms.Image")));
			this.ms.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ms.ImageAlign")));
			this.ms.ImageIndex = ((int)(resources.GetObject("ms.ImageIndex")));
			this.ms.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ms.ImeMode")));
			this.ms.Location = ((System.Drawing.Point)(resources.GetObject("ms.Location")));
			this.ms.Name = "ms";
			this.ms.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ms.RightToLeft")));
			this.ms.Size = ((System.Drawing.Size)(resources.GetObject("ms.Size")));
			this.ms.TabIndex = ((int)(resources.GetObject("ms.TabIndex")));
			this.ms.Text = resources.GetString("ms.Text");
			this.ms.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ms.TextAlign")));
			this.ms.Visible = ((bool)(resources.GetObject("ms.Visible")));
			// 
			// errorProviderDelay
			// 
			this.errorProviderDelay.ContainerControl = this;
			this.errorProviderDelay.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderDelay.Icon")));
			// 
			// AudioStartDelay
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
			this.Controls.Add(this.ms);
			this.Controls.Add(this.tbDelay);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOK);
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
			this.Name = "AudioStartDelay";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AudioStartDelay_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		private void tbDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// After trimming, an optional sign and one to six digits are accepted: "-250" and
			// "+1200" pass, while "1234567" and "12.5" are rejected, and six digits always fit an
			// int.
			Regex r = new Regex(@"^(\+|-)?\d{1,6}$");
			if(r.IsMatch(tbDelay.Text.Trim()))
				this.errorProviderDelay.SetError(this.tbDelay, String.Empty);
			else
				this.errorProviderDelay.SetError(this.tbDelay, 
					Resource.CurrentResource["AUDIO_DELAY_ERROR"]);
		}

		private void AudioStartDelay_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The check applies to any close, not only OK.
			if(this.errorProviderDelay.GetError(this.tbDelay) != String.Empty)
			{
				e.Cancel = true;
			}
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			// Clearing the error lets AudioStartDelay_Closing allow the cancel.
			this.errorProviderDelay.SetError(this.tbDelay, String.Empty);
		}

		public string AudioFileName
		{
			set
			{
				lblFile.Text = Resource.CurrentResource.FormatMessage(
					"AUDIO_DELAY_MSG", value);
			}
		}
		public int StartDelay
		{
			get
			{
				// Int32.Parse accepts the same optional sign the validator allows; invalid text
				// throws, so read this only after a successful OK.
				return Int32.Parse(this.tbDelay.Text.Trim());
			}
			set
			{
				this.tbDelay.Text = value.ToString();
			}
		}
	}
}
