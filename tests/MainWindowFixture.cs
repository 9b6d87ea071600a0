using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using GUI;
using GUI.MainForm;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// The one main window of the test process, built as the program's Main builds it, on a UI
	/// thread of its own (the panels register with the first controller only, so tests share it).
	/// </summary>
	public class MainWindow
	{
		readonly Control marshal;
		public readonly CMMain Main;
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "gui" + Guid.NewGuid().ToString("N"));

		public MainWindow()
		{
			Directory.CreateDirectory(Dir);
			CMMain main = null;
			Control m = null;
			ManualResetEvent ready = new ManualResetEvent(false);
			Thread ui = new Thread(delegate()
			{
				MainBaseControl.designMode = false;
				GUIBaseForm.designMode = false;
				m = new Control();
				m.CreateControl();
				main = new CMMain();
				main.Show();
				ready.Set();
				Application.Run();
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			ready.WaitOne();
			marshal = m;
			Main = main;
		}

		public StateController State
		{
			get { return Main.Controller; }
		}

		/// <summary>
		/// Runs a step on the UI thread; message boxes it shows are answered with the given
		/// result and their texts returned. Other dialogs it opens are handed to the given
		/// handler, which returns true once it is done with one.
		/// </summary>
		public ArrayList Run(Action step, DialogResult answer = DialogResult.OK, Func<Form, bool> dialog = null)
		{
			ArrayList texts = new ArrayList();
			Exception error = null;
			marshal.Invoke((MethodInvoker)delegate
			{
				// two timers: a dialog handler may wait in a message box that the other answers
				System.Windows.Forms.Timer t = new System.Windows.Forms.Timer(), t2 = new System.Windows.Forms.Timer();
				t.Interval = t2.Interval = 50;
				ArrayList handled = new ArrayList();
				t.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (f.GetType().Name == "MessageBoxForm" && f.Visible)
						{
							texts.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
							f.DialogResult = answer;
							return;
						}
				};
				t2.Tick += delegate
				{
					foreach (Form f in Application.OpenForms)
						if (dialog != null && f != Main && f.Visible && f.GetType().Name != "MessageBoxForm" && !handled.Contains(f) && dialog(f))
						{
							handled.Add(f);
							return;
						}
				};
				t.Start();
				t2.Start();
				try
				{
					step();
				}
				catch (Exception e)
				{
					error = e;
				}
				t.Dispose();
				t2.Dispose();
			});
			if (error != null)
				throw new TargetInvocationException(error);
			return texts;
		}

		/// <summary>
		/// A private field of a form or page, such as one of its controls.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Adds a cut of the video shown, with its audio, as the main window's commands do; to be
		/// called inside Run.
		/// </summary>
		public Zenrario.Algorithms.CutPoint AddCut(int start, int end)
		{
			Zenrario.Algorithms.CutPoint cp = State.CurrentCut;
			cp.VideoStream = State.VideoStream;
			State.SetCurrentCutStartFrame(start);
			State.SetCurrentCutEndFrame(end);
			cp.AudioStreams = (ArrayList)State.AudioStreams.Clone();
			State.AddToCutList(cp);
			return cp;
		}

		/// <summary>
		/// A copy of a test file in the test folder, since indexing writes beside the stream.
		/// </summary>
		public string Copy(string name, string as_)
		{
			string f = Path.Combine(Dir, as_);
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(MainWindow).Assembly.Location), "testdata", name), f, true);
			return f;
		}

		/// <summary>
		/// A new project with a video and its audio opened as the stream info panel opens them.
		/// </summary>
		public void OpenVideo(string video, params string[] audio)
		{
			Run(delegate
			{
				State.InitializeApplication(true);
				State.LoadAudioAndVideo(video, new ArrayList(audio));
			});
		}
	}

	[CollectionDefinition("GUI")]
	public class GuiCollection : ICollectionFixture<MainWindow>
	{
	}
}
