using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Configuration;
using GUI;

namespace Tests
{
	/// <summary>
	/// The previews of the cut list: the segments GeneratePreviewAction writes around the cuts,
	/// the PlayBack dialog they are shown in, and their removal afterwards. sample.m2v has I
	/// pictures at 0, 12, 24 and P pictures every third picture; 0.4 s are 10 pictures.
	/// </summary>
	[Collection("GUI")]
	public class PreviewTests
	{
		readonly MainWindow w;

		public PreviewTests(MainWindow w)
		{
			this.w = w;
		}

		MenuItem Command(string text)
		{
			foreach (MenuItem item in w.Main.Menu.MenuItems[1].MenuItems)
				if (item.Text.Replace("&", "").StartsWith(text))
					return item;
			throw new ArgumentException(text);
		}

		// the cuts 0-15 and 24-33 of sample.m2v with mono.mp2, made with the Navigation commands
		void TwoCuts(string name)
		{
			w.OpenVideo(w.Copy("sample.m2v", name + ".m2v"), w.Copy("mono.mp2", name + ".mp2"));
			w.Run(delegate
			{
				foreach (int[] cut in new int[][] { new int[] { 0, 15 }, new int[] { 24, 33 } })
				{
					w.State.GoToVideoPosition(cut[0]);
					Command("Set cut-in").PerformClick();
					w.State.GoToVideoPosition(cut[1]);
					Command("Set cut-out").PerformClick();
					Command("Add to cut list").PerformClick();
				}
			});
			Assert.Equal(2, w.State.Cuts.Count);
		}

		/// <summary>
		/// Runs a preview with 0.4 s segments; the PlayBack dialog it opens gets the given step,
		/// then it is closed. Returns the message boxes shown.
		/// </summary>
		ArrayList Preview(Action preview, Action<PlayBack> step)
		{
			decimal seconds = Settings.CurrentSettings.SecCutPreview;
			string temp = Settings.CurrentSettings.TempDir;
			Settings.CurrentSettings.SecCutPreview = 0.4m;
			Settings.CurrentSettings.TempDir = w.Dir;
			bool shown = false;
			Exception error = null;
			try
			{
				ArrayList texts = w.Run(delegate
				{
					Timer t = new Timer();
					t.Interval = 50;
					t.Tick += delegate
					{
						foreach (Form f in Application.OpenForms)
							if (f is PlayBack && f.Visible)
							{
								t.Stop();
								shown = true;
								try
								{
									step((PlayBack)f);
								}
								catch (Exception e)
								{
									error = e;
								}
								f.Close();
								break;
							}
					};
					t.Start();
					try
					{
						preview();
					}
					finally
					{
						t.Dispose();
					}
				});
				if (error != null)
					throw error;
				Assert.True(shown);
				Assert.Empty(Directory.GetFiles(w.Dir, "Y*"));
				return texts;
			}
			finally
			{
				Settings.CurrentSettings.SecCutPreview = seconds;
				Settings.CurrentSettings.TempDir = temp;
			}
		}

		static int Pictures(string file)
		{
			byte[] d = File.ReadAllBytes(file);
			int n = 0;
			for (int i = 0; i + 3 < d.Length; i++)
				if (d[i] == 0 && d[i + 1] == 0 && d[i + 2] == 1 && d[i + 3] == 0)
					n++;
			return n;
		}

		static string Segments(PlayBack play)
		{
			string s = "";
			for (int i = 0; i < play.VideoFiles.Count; i++)
			{
				StringCollection audio = (StringCollection)play.AudioFiles[i];
				Assert.Single(audio);
				Assert.True(File.Exists(audio[0]));
				s += Pictures(play.VideoFiles[i]) + " ";
			}
			return s.Trim();
		}

		[Fact]
		public void PreviewAllShowsTheSegmentsAroundEachCut()
		{
			TwoCuts("all");
			string segments = null;
			Preview(delegate { w.State.PreviewAll(); }, delegate(PlayBack play)
			{
				Assert.Equal(FilterMediaType.MPEG2Video, play.VideoFilesType);
				Assert.Equal(FilterMediaType.MPEGAudio, play.AudioFilesTypes[0]);
				segments = Segments(play);
			});
			// the start of the first cut, 0-9 (picture 10 is a B picture); the end of the first cut
			// from its next I picture, 12-15, joined to the start of the second, 24-33 (clamped to
			// the cut); the end of the second cut, again the whole cut
			Assert.Equal("10 14 10", segments);
		}

		[Fact]
		public void PreviewOfTheLastCutPlaysItsJoinAndEnd()
		{
			TwoCuts("last");
			string segments = null;
			string stop = null;
			ArrayList texts = Preview(delegate { w.State.PreviewSelectedCut(1); }, delegate(PlayBack play)
			{
				Assert.False(play.showLeftMargin);
				Assert.True(play.showRightMargin);
				segments = Segments(play);
				Control buttons = play.Controls[1];
				Assert.Equal("Stop Play", buttons.Controls[2].Text + " " + buttons.Controls[3].Text);
				((Button)buttons.Controls[3]).PerformClick();
				stop = buttons.Controls[2].Enabled + " " + buttons.Controls[3].Enabled;
			});
			Assert.Empty(texts);
			Assert.Equal("14 10", segments);
			// playing: Stop enabled, Play not
			Assert.Equal("True False", stop);
		}
	}
}
