using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Configuration;
using GUI;
using GUI.Actions;
using Zenrario.AVStreams;

namespace Tests
{
	/// <summary>
	/// The dialogs: progress and cancel, the audio delay, the cut dialog's output checks and the
	/// error report.
	/// </summary>
	[Collection("GUI")]
	public class DialogTests
	{
		readonly MainWindow w;

		public DialogTests(MainWindow w)
		{
			this.w = w;
		}

		// runs until it is cancelled
		class EndlessAction : ActionObject
		{
			public bool SawCancel;

			public EndlessAction(StateController sc) : base(sc)
			{
			}

			public override void Run()
			{
				while (BasicPacketStream.ManageLoop())
					Thread.Sleep(10);
				SawCancel = !KeepRunning;
				Return(false, null);
			}
		}

		[Fact]
		public void ProgressDialogCancelsItsAction()
		{
			EndlessAction action = new EndlessAction(w.State);
			DialogResult result = DialogResult.None;
			try
			{
				w.Run(delegate { result = new ThreadControl(action).ShowDialog(); }, DialogResult.OK, delegate(Form f)
				{
					if (!(f is ThreadControl))
						return false;
					MainWindow.Field<Button>(f, "but_cancel").PerformClick();
					return true;
				});
			}
			finally
			{
				BasicPacketStream.KeepRunning = true;
			}
			Assert.Equal(DialogResult.Abort, result);
			Assert.True(action.SawCancel);
		}

		[Fact]
		public void AudioDelayTakesOnlyANumber()
		{
			w.OpenVideo(w.Copy("sample.m2v", "delay.m2v"), w.Copy("mono.mp2", "delay.mp2"));
			bool refused = false;
			w.Run(delegate
			{
				w.State.SelectedAudioIndex = 0;
				w.State.AdjustSelectedAudioDelay();
			}, DialogResult.OK, delegate(Form f)
			{
				if (!(f is AudioStartDelay))
					return false;
				TextBox tb = MainWindow.Field<TextBox>(f, "tbDelay");
				tb.Text = "12a";
				f.ValidateChildren();
				MainWindow.Field<Button>(f, "butOK").PerformClick();
				refused = f.Visible;
				tb.Text = "-120";
				f.ValidateChildren();
				MainWindow.Field<Button>(f, "butOK").PerformClick();
				return true;
			});
			Assert.True(refused);
			Assert.Equal(-120, ((BasicAudioStream)w.State.AudioStreams[0]).StartDelay);
		}

		[Fact]
		public void CutDialogChecksTheOutputName()
		{
			string video = w.Copy("sample.m2v", "name.m2v");
			w.OpenVideo(video);
			string chosen = null;
			ArrayList messages = w.Run(delegate
			{
				w.AddCut(0, 9);
				using (CutDialog dlg = new CutDialog(w.State))
					if (dlg.ShowDialog() == DialogResult.OK)
						chosen = dlg.CutFileName;
			}, DialogResult.OK, delegate(Form f)
			{
				if (!(f is CutDialog))
					return false;
				TextBox name = MainWindow.Field<TextBox>(f, "tbOutputFile");
				ComboBox path = MainWindow.Field<ComboBox>(f, "comboOutputPath");
				Button start = MainWindow.Field<Button>(f, "butStart");
				// a folder picked from the list becomes the most recent one
				path.SelectedIndex = path.Items.Add(w.Dir);
				foreach (string text in new string[] { "a/b.m2v", "name.m2v", "name_cut.m2v" })
				{
					name.Text = text;
					name.Focus();
					start.Focus();
					start.PerformClick();
				}
				return true;
			});
			Assert.Equal(Path.Combine(w.Dir, "name_cut.m2v"), chosen);
			Assert.Equal(StringResources.Resource.CurrentResource["FILENAME_NOT_VALID"], messages[0]);
			Assert.Contains(StringResources.Resource.CurrentResource.FormatMessage("FILE_IS_IN_USE", video.ToLower()), (string[])messages.ToArray(typeof(string)));
			Assert.Equal(new object[] { w.Dir, Settings.CurrentSettings.TempDir }, Settings.CurrentSettings.MRUOutputPathsEntries.ToArray());
		}

		[Fact]
		public void ErrorReportReachesTheService()
		{
			string reports = Path.Combine(w.Dir, "reports.txt");
			string server = Path.Combine(Path.GetDirectoryName(typeof(DialogTests).Assembly.Location), "..", "stubs", "ErrorLogService", "errorlog_server.py");
			using (Process p = Process.Start(new ProcessStartInfo("python3", "\"" + server + "\" \"" + reports + "\" --port 8731") { UseShellExecute = false }))
			{
				try
				{
					for (int i = 0; i < 50; i++)
						try
						{
							new TcpClient("127.0.0.1", 8731).Close();
							break;
						}
						catch (SocketException)
						{
							Thread.Sleep(100);
						}
					ArrayList messages = w.Run(delegate { new ErrorDialog(new InvalidOperationException("cut failed here")).ShowDialog(); }, DialogResult.OK, delegate(Form f)
					{
						if (!(f is ErrorDialog))
							return false;
						MainWindow.Field<Button>(f, "butSubmit").PerformClick();
						f.Close();
						return true;
					});
					Assert.Equal(StringResources.Resource.CurrentResource["ERROR_SUCC_SUBMITTED"], messages[0]);
					Assert.Contains("cut failed here", File.ReadAllText(reports));
				}
				finally
				{
					p.Kill();
				}
			}
		}
	}
}
