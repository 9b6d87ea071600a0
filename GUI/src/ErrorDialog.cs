/*
 * Modal error window built in code. The exception's message heads it, its full ToString text fills
 * a read-only scrolling box, and a bottom bar holds Send report and Close. butSubmit_Click hands
 * that same text, together with the Version.Text app setting, to the ErrorLogService web service.
 * A successful send disables the button, while a failed one only shows the error message, so the
 * user can try again.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using GUI.RemoteExceptionLog;
using StringResources;

namespace GUI
{
	/// <summary>
	/// Shows an exception an action did not expect, with its stack, and can send it to the
	/// error-report web service together with the program's version text.
	/// </summary>
	public class ErrorDialog : GUIBaseForm
	{
		private string exceptionText;
		private Button butSubmit;

		public ErrorDialog(Exception e)
		{
			exceptionText = e.ToString();

			Text = Resource.CurrentResource["ERROR"];
			ClientSize = new Size(560, 360);
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = false;
			ShowInTaskbar = false;

			TextBox tbException = new TextBox();
			tbException.Multiline = true;
			tbException.ReadOnly = true;
			tbException.ScrollBars = ScrollBars.Both;
			tbException.WordWrap = false;
			tbException.Dock = DockStyle.Fill;
			// Line breaks are first collapsed to \n and then expanded to Environment.NewLine, so
			// text mixing \r\n and \n shows exactly one break per line in the box.
			tbException.Text = exceptionText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

			Label lblInfo = new Label();
			lblInfo.Text = e.Message;
			lblInfo.Dock = DockStyle.Top;
			lblInfo.Height = 40;
			lblInfo.Padding = new Padding(6);

			Panel panelButtons = new Panel();
			panelButtons.Dock = DockStyle.Bottom;
			panelButtons.Size = new Size(ClientSize.Width, 40);
			butSubmit = new Button();
			butSubmit.Text = "Send report";
			// Both buttons are measured from the right edge (220 and 108 pixels in) and anchored
			// right, so they keep their places when the dialog is resized.
			butSubmit.SetBounds(ClientSize.Width - 220, 8, 100, 24);
			butSubmit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			butSubmit.Click += new EventHandler(butSubmit_Click);
			Button butClose = new Button();
			butClose.Text = "Close";
			butClose.DialogResult = DialogResult.OK;
			butClose.SetBounds(ClientSize.Width - 108, 8, 100, 24);
			butClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			panelButtons.Controls.Add(butSubmit);
			panelButtons.Controls.Add(butClose);

			// The filling box is added first, so it takes what the docked label and panel leave.
			Controls.Add(tbException);
			Controls.Add(lblInfo);
			Controls.Add(panelButtons);
			// Close serves as both the accept and the cancel button, so Enter and Escape both end
			// the dialog with DialogResult.OK.
			AcceptButton = butClose;
			CancelButton = butClose;
			ActiveControl = butClose;
		}

		private void butSubmit_Click(object sender, EventArgs e)
		{
			// The web call runs synchronously on the UI thread. The wait cursor covers it, and the
			// finally restores the cursor after both success and failure.
			Cursor = Cursors.WaitCursor;
			try
			{
				using (ErrorLogService service = new ErrorLogService())
				{
					service.SubmitException(ConfigurationSettings.AppSettings["Version.Text"], exceptionText);
				}
				// One report per error is enough.
				butSubmit.Enabled = false;
				MessageBox.Show(this, Resource.CurrentResource["ERROR_SUCC_SUBMITTED"], Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, Resource.CurrentResource["ERROR_SUBMITTED_ERROR"] + Environment.NewLine + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
	}
}
