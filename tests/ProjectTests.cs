using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Configuration;
using GUI;
using GUI.MainForm;
using Zenrario.Algorithms;
using Zenrario.AVStreams;

namespace Tests
{
	/// <summary>
	/// The main window's jobs through StateController as CMMain wires it: opening streams, the
	/// video tabs, the title, project files, the command line and the settings file.
	/// </summary>
	[Collection("GUI")]
	public class ProjectTests
	{
		/// <summary>
		/// The GUI collection runs its tests one after another, never in parallel, so state one
		/// test leaves in the shared window is what the next one starts from.
		/// </summary>
		readonly MainWindow w;

		public ProjectTests(MainWindow w)
		{
			this.w = w;
		}

		/// <summary>
		/// Depth-first search for the first Crownwood TabControl whose first page holds a
		/// StreamInfoCtrl. Other tab controls are passed over, and null comes back when none is
		/// found.
		/// </summary>
		static Crownwood.Magic.Controls.TabControl VideoTabs(Control c)
		{
			if (c is Crownwood.Magic.Controls.TabControl && c.Controls.Count > 0 && ((Crownwood.Magic.Controls.TabControl)c).TabPages[0].Control is StreamInfoCtrl)
				return (Crownwood.Magic.Controls.TabControl)c;
			foreach (Control child in c.Controls)
			{
				Crownwood.Magic.Controls.TabControl t = VideoTabs(child);
				if (t != null)
					return t;
			}
			return null;
		}

		[Fact]
		public void OpenVideoWithItsAudio()
		{
			string video = w.Copy("sample.m2v", "film.m2v");
			string audio = w.Copy("mono.mp2", "film.mp2");
			w.OpenVideo(video, audio);
			Assert.Equal(video, w.State.VideoStream.StreamName);
			Assert.Equal(36, w.State.VideoStream.PicturesCount);
			Assert.Single(w.State.AudioStreams);
			Assert.Equal(audio, ((BasicAudioStream)w.State.AudioStreams[0]).StreamName);
			// Opening a video always starts at picture 0.
			Assert.Equal(0, w.State.CurrentVideoPosition);
		}

		[Fact]
		public void EachVideoHasItsTab()
		{
			string first = w.Copy("sample.m2v", "first.m2v");
			string second = w.Copy("sample.m1v", "second.m1v");
			w.OpenVideo(first);
			// The cut-in is set on the first tab before the second one exists, so switching back
			// must restore it from that tab.
			w.Run(delegate { w.State.SetCurrentCutStartFrame(12); });
			Crownwood.Magic.Controls.TabControl tabs = null;
			w.Run(delegate
			{
				// AddNewVideoTab comes first so the second stream gets a tab of its own instead of
				// replacing the first.
				w.Main.AddNewVideoTab();
				w.State.LoadAudioAndVideo(second, new ArrayList());
				tabs = VideoTabs(w.Main);
			});
			Assert.Equal(2, tabs.TabPages.Count);
			Assert.Equal(second, w.State.VideoStream.StreamName);

			w.Run(delegate { tabs.SelectedIndex = 0; });
			Assert.Equal(first, w.State.VideoStream.StreamName);
			// each tab keeps its own cut-in
			Assert.Equal(12, w.State.CurrentCut.StartFrame);

			w.Run(delegate
			{
				// The removed tab is the selected one, so the state must fall back to the video of
				// the remaining tab.
				tabs.SelectedIndex = 1;
				w.Main.RemoveVideoTab(tabs.TabPages[1].Control);
			});
			Assert.Single(tabs.TabPages);
			Assert.Equal(first, w.State.VideoStream.StreamName);
		}

		[Fact]
		public void TitleShowsTheProjectAndItsModifiedFlag()
		{
			w.OpenVideo(w.Copy("sample.m2v", "title.m2v"));
			// A freshly opened video is unmodified, so the title carries no asterisk.
			Assert.DoesNotContain("*", w.Main.Text);
			w.Run(delegate { w.AddCut(0, 9); });
			Assert.EndsWith("*", w.Main.Text);

			string project = Path.Combine(w.Dir, "title.cpf");
			w.Run(delegate { w.State.SaveState(project); });
			// Saving clears the asterisk and puts the project file name after " - ".
			Assert.EndsWith(" - title.cpf", w.Main.Text);
		}

		[Fact]
		public void ProjectSavedAndLoadedBack()
		{
			string video = w.Copy("sample.m2v", "saved.m2v");
			w.OpenVideo(video, w.Copy("mono.mp2", "saved.mp2"));
			string project = Path.Combine(w.Dir, "film.cpf");
			w.Run(delegate
			{
				((BasicAudioStream)w.State.AudioStreams[0]).StartDelay = 40;
				w.AddCut(0, 9).AddChapter(0);
				w.AddCut(12, 33).AddChapter(24);
				w.State.GoToVideoPosition(20);
				w.State.SetMarker(20);
				w.State.SaveState(project);
				// Reset the application so the values checked below can only come from the file.
				w.State.InitializeApplication(true);
				Assert.Empty(w.State.Cuts);
				Assert.True(w.State.LoadProject(new FileStream(project, FileMode.Open, FileAccess.Read)));
			});

			Assert.Equal(2, w.State.Cuts.Count);
			Assert.Equal(new int[] { 12, 33 }, new int[] { w.State.Cuts[1].StartFrame, w.State.Cuts[1].EndFrame });
			Assert.Equal(new int[] { 24 }, w.State.Cuts[1].ChapterItems);
			Assert.Equal(video, w.State.Cuts[0].VideoName);
			// The 40 ms start delay set on the audio stream survives the round trip.
			Assert.Equal(40, ((BasicAudioStream)w.State.Cuts[0].AudioStreams[0]).StartDelay);
			// Markers come back as a collection and are copied to int[] to compare.
			Assert.Equal(new int[] { 20 }, new ArrayList(w.State.AllMarkers).ToArray(typeof(int)));
			Assert.Equal(project, w.State.StateFileName);
			// A just-loaded project counts as unmodified and keeps its path for the next save.
			Assert.False(w.State.IsModified);
		}

		[Fact]
		public void CommandLineSwitchesReachTheProject()
		{
			w.OpenVideo(w.Copy("sample.m2v", "cmd.m2v"));
			string project = Path.Combine(w.Dir, "cmd.cpf");
			// Settings.CurrentSettings is shared by every test, so the switch's effect is undone
			// in finally.
			int firstSequence = Settings.CurrentSettings.FirstSequence;
			try
			{
				w.Run(delegate
				{
					w.AddCut(0, 9);
					w.State.SaveState(project);
					// The first argument is the executable name. Switches may start with / or -
					// and take their value after : or =. The returned stream is the project named
					// in the arguments.
					Stream s = CLI.ParseCommandLine(new string[] { "GUI.exe", project, "/OutFile:out.m2v", "/cut", "-unattended", "/FirstSequence=2" });
					Assert.True(w.State.LoadProject(s));
				});
				Assert.True(w.State.CmdCut);
				Assert.True(w.State.CmdUnattended);
				// /closeApp was not given.
				Assert.False(w.State.CmdCloseApp);
				Assert.Equal("out.m2v", w.State.CmdOutFile);
				Assert.Equal(2, Settings.CurrentSettings.FirstSequence);
				Assert.Single(w.State.Cuts);
			}
			finally
			{
				Settings.CurrentSettings.FirstSequence = firstSequence;
			}
		}

		[Fact]
		public void CommandLineCutsTheAudioAndClosesByItself()
		{
			w.OpenVideo(w.Copy("sample.m2v", "cli.m2v"), w.Copy("mono.mp2", "cli.mp2"));
			string project = Path.Combine(w.Dir, "cli.cpf"), output = Path.Combine(w.Dir, "cli_cut");
			w.Run(delegate
			{
				w.AddCut(0, 9);
				w.State.SaveState(project);
			});
			// the program as a user starts it: it stays open while it asks anything
			string program = Path.Combine(Path.GetDirectoryName(typeof(CMMain).Assembly.Location), "GUI.exe");
			// GUI.exe runs under mono as a separate process. /unattended keeps it from asking and
			// /closeApp lets it exit; without them WaitForExit would time out.
			using (Process p = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" /OutFile:{2}.m2v /cutAudio /unattended /closeApp", program, project, output)) { UseShellExecute = false }))
			{
				// Waits at most 60 s. A process still running is killed so it cannot outlive the
				// test.
				bool closed = p.WaitForExit(60000);
				if (!closed)
					p.Kill();
				Assert.True(closed);
			}
			// The audio cut lands beside the video output, with the .m2v of /OutFile becoming
			// .mp2.
			Assert.True(new FileInfo(output + ".mp2").Length > 0);
		}

		[Fact]
		public void DamagedProjectFileIsRefused()
		{
			string project = Path.Combine(w.Dir, "damaged.cpf");
			// Truncated XML: the elements are never closed.
			File.WriteAllText(project, "<StateData><CutElements>");
			bool loaded = true;
			ArrayList messages = w.Run(delegate { loaded = w.State.LoadProject(new FileStream(project, FileMode.Open, FileAccess.Read)); });
			Assert.False(loaded);
			// The refusal is also shown to the user, among the messages Run collects.
			Assert.Contains(StringResources.Resource.CurrentResource["INVALID_PROJECT_FILE"], (string[])messages.ToArray(typeof(string)));
		}

		[Fact]
		public void SettingsPersistThroughTheFile()
		{
			string file = Path.Combine(w.Dir, "settings.xml");
			Settings s = new Settings(file);
			// 5 is the default for a settings file that does not exist yet.
			Assert.Equal(5, s.AutoChaptersValue);
			s.AutoChaptersValue = 7;
			s.EncodeMode = true;
			s.SDEaction = SDEAction.Remove;
			s.MRUOutputPathsEntries = new ArrayList(new string[] { "/a", "/b" });
			// CommitChanges writes the file that the second instance reads back.
			s.CommitChanges();

			Settings back = new Settings(file);
			Assert.Equal(7, back.AutoChaptersValue);
			Assert.True(back.EncodeMode);
			Assert.Equal(SDEAction.Remove, back.SDEaction);
			Assert.Equal(new object[] { "/a", "/b" }, back.MRUOutputPathsEntries.ToArray());
		}
	}
}
