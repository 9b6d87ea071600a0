using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using GUI;
using GUI.MainForm;
using GUI.MainForm.VideoScroller;
using Zenrario.Algorithms;

namespace Tests
{
	/// <summary>
	/// Editing cuts: the main window's navigation commands, the cut list and its rules, markers
	/// and chapters. sample.m2v has I pictures at 0, 12, 24 and P pictures every third picture.
	/// </summary>
	[Collection("GUI")]
	public class EditingTests
	{
		readonly MainWindow w;

		public EditingTests(MainWindow w)
		{
			this.w = w;
		}

		// a command of the main window's Navigation menu, by its text
		ArrayList Command(string text)
		{
			return w.Run(delegate
			{
				foreach (MenuItem item in w.Main.Menu.MenuItems[1].MenuItems)
					if (item.Text.Replace("&", "").StartsWith(text))
					{
						item.PerformClick();
						return;
					}
				throw new ArgumentException(text);
			});
		}

		void Cut(int start, int end)
		{
			w.Run(delegate { w.State.GoToVideoPosition(start); });
			Command("Set cut-in");
			w.Run(delegate { w.State.GoToVideoPosition(end); });
			Command("Set cut-out");
			Command("Add to cut list");
		}

		static T Find<T>(Control c) where T : Control
		{
			if (c is T)
				return (T)c;
			foreach (Control child in c.Controls)
			{
				T found = Find<T>(child);
				if (found != null)
					return found;
			}
			return null;
		}

		string Frames()
		{
			string s = "";
			foreach (CutPoint cp in w.State.Cuts)
				s += cp.StartFrame + "-" + cp.EndFrame + " ";
			return s.Trim();
		}

		[Fact]
		public void CutListFromTheNavigationCommands()
		{
			w.OpenVideo(w.Copy("sample.m2v", "nav.m2v"), w.Copy("mono.mp2", "nav.mp2"));
			Command("Set cut-in");
			Command("Next I picture");
			Assert.Equal(12, w.State.CurrentVideoPosition);
			Command("Previous P picture");
			Assert.Equal(9, w.State.CurrentVideoPosition);
			Command("Set cut-out");
			Assert.Same(w.State.CurrentCut, w.State.CurrentCutOut);
			Assert.NotNull(w.State.CurrentCutOut.CutOutFrame);
			Command("Add to cut list");

			Command("Next picture");
			ArrayList refused = Command("Set cut-in");
			Assert.Contains("No I-Frame", (string)refused[0]);
			Assert.Equal(-1, w.State.CurrentCut.StartFrame);
			Command("Next I picture");
			Command("Set cut-in");
			Command("Next P picture");
			Command("Next P picture");
			Command("Set cut-out");
			Command("Add to cut list");

			Assert.Equal("0-9 12-18", Frames());
			Assert.Single(w.State.Cuts[1].AudioStreams);
			ListView list = Find<ListView>(Find<CutListCtrl>(w.Main));
			Assert.Equal(2, list.Items.Count);
			// number, video, start, end, length, new start, new end
			Assert.Equal("00:00:00,480", list.Items[1].SubItems[2].Text);
			Assert.Equal("00:00:00,400", list.Items[1].SubItems[5].Text);
		}

		[Fact]
		public void NarrowShuttleBarIsDrawn()
		{
			// at 40 px a step of the scale is less than a pixel; at 16 px no room is left beside the end buttons
			foreach (int width in new int[] { 40, 16 })
			{
				cShuttleBarH bar = new cShuttleBarH();
				bar.Size = new Size(width, 17);
				Exception error = null;
				Thread paint = new Thread(delegate()
				{
					try
					{
						using (Bitmap screen = new Bitmap(100, 17))
						using (Graphics g = Graphics.FromImage(screen))
							typeof(cShuttleBarH).GetMethod("CreateBackgroundBitmap", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar, new object[] { g });
					}
					catch (TargetInvocationException e)
					{
						error = e.InnerException;
					}
				});
				paint.IsBackground = true;
				paint.Start();
				Assert.True(paint.Join(10000), "drawing " + width + " px does not end");
				Assert.Null(error);
			}
		}

		[Fact]
		public void MovingEditingDuplicatingAndDeletingCuts()
		{
			w.OpenVideo(w.Copy("sample.m2v", "edit.m2v"));
			Cut(0, 9);
			Cut(12, 21);
			Cut(24, 33);
			w.Run(delegate
			{
				Assert.True(w.State.MoveCutUp(2));
				Assert.False(w.State.MoveCutUp(0));
				Assert.True(w.State.MoveCutDown(0));
			});
			Assert.Equal("24-33 0-9 12-21", Frames());

			// an edited cut leaves the list and comes back at its place
			w.Run(delegate { w.State.EditCut(1); });
			Assert.Equal("24-33 12-21", Frames());
			Assert.Equal(0, w.State.CurrentCut.StartFrame);
			w.Run(delegate { w.State.AddToCutList(w.State.CurrentCut); });
			Assert.Equal("24-33 0-9 12-21", Frames());
			Assert.Equal(-1, w.State.Cuts[1].LastCutListPosition);

			w.Run(delegate { w.State.DuplicateCut(0); });
			Assert.Equal("24-33 24-33 0-9 12-21", Frames());

			// the cut before a deleted one becomes the cut-out; none is left before the first
			w.Run(delegate { w.State.DeleteCut(2); });
			Assert.Same(w.State.Cuts[1], w.State.CurrentCutOut);
			w.Run(delegate { w.State.DeleteCut(0); });
			Assert.Equal(-1, w.State.CurrentCutOut.EndFrame);
			Assert.False(w.State.DeleteCut(5));
			Assert.Equal("24-33 12-21", Frames());
		}

		[Fact]
		public void ReopeningAVideoOfTheCutListAsks()
		{
			w.OpenVideo(w.Copy("sample.m2v", "inuse.m2v"));
			Cut(0, 9);
			bool result = true;
			ArrayList asked = w.Run(delegate { result = w.State.CheckVideoInUse(); }, DialogResult.Cancel);
			Assert.Single(asked);
			Assert.False(result);
			Assert.Single(w.State.Cuts);

			w.Run(delegate { result = w.State.CheckVideoInUse(); }, DialogResult.OK);
			Assert.True(result);
			Assert.Empty(w.State.Cuts);
		}

		[Fact]
		public void MarkersAreKeptInOrderOnce()
		{
			w.OpenVideo(w.Copy("sample.m2v", "marker.m2v"));
			int changes = 0;
			GUI.MarkerChangedDelegate count = delegate { changes++; };
			w.State.MarkerChanged += count;
			try
			{
				w.Run(delegate
				{
					w.State.SetMarker(20);
					w.State.SetMarker(5);
					w.State.SetMarker(20);
				});
				Assert.Equal(new object[] { 5, 20 }, new ArrayList(w.State.AllMarkers).ToArray());
				Assert.Equal(2, changes);

				w.Run(delegate { w.State.InvokeMarker(1); });
				Assert.Equal(20, w.State.CurrentVideoPosition);
				w.Run(delegate { w.State.RemoveMarker(0); });
				Assert.Equal(new object[] { 20 }, new ArrayList(w.State.AllMarkers).ToArray());
			}
			finally
			{
				w.State.MarkerChanged -= count;
			}
		}

		[Fact]
		public void ChaptersOnlyInsideCuts()
		{
			w.OpenVideo(w.Copy("sample.m2v", "chapter.m2v"));
			Cut(0, 9);
			Cut(12, 21);
			w.Run(delegate
			{
				w.State.CreateChapter(12);
				// between the cuts, and no cut is being made
				w.State.CreateChapter(11);
			});
			Assert.Empty(w.State.Cuts[0].ChapterItems);
			Assert.Equal(new int[] { 12 }, w.State.Cuts[1].ChapterItems);
			Assert.Empty(w.State.CurrentCut.ChapterItems);

			// a started cut takes the chapter too
			w.Run(delegate
			{
				w.State.GoToVideoPosition(24);
				w.State.CurrentCut.VideoStream = w.State.VideoStream;
				w.State.SetCurrentCutStartFrame(24);
				w.State.CreateChapter(24);
			});
			Assert.Equal(new int[] { 24 }, w.State.CurrentCut.ChapterItems);
		}

		[Fact]
		public void RemoveAllChaptersOfTheList()
		{
			w.OpenVideo(w.Copy("sample.m2v", "chapters.m2v"));
			Cut(0, 33);
			ChapterListCtrl panel = Find<ChapterListCtrl>(w.Main);
			ListView list = MainWindow.Field<ListView>(panel, "lwResultChapters");
			w.Run(delegate
			{
				foreach (int frame in new int[] { 3, 6, 9, 12, 15 })
					w.State.CreateChapter(frame);
				// the list the menu was opened on, as a right-click on it sets it (Mono's field)
				ContextMenu menu = MainWindow.Field<ContextMenu>(panel, "cmChapter");
				typeof(ContextMenu).GetField("src_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, list);
				MainWindow.Field<MenuItem>(panel, "menuRemoveAllChapterFrames").PerformClick();
			});
			Assert.Empty(w.State.Cuts[0].ChapterItems);
			Assert.Empty(list.Items);
		}
	}
}
