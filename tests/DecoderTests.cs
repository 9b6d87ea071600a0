using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Configuration;
using GUI;
using Zenrario.AVStreams;

namespace Tests
{
	/// <summary>
	/// Pictures of sample.m2v through VideoDecoder in the YV12 form the picture search asks for,
	/// against the luma planes ffmpeg decodes (sample13.y, sample26.y).
	/// </summary>
	public class DecoderTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "dec" + Guid.NewGuid().ToString("N"));
		readonly Mpeg12Video video = new Mpeg12Video();

		public DecoderTests()
		{
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "sample.m2v");
			File.Copy(Data("sample.m2v"), file);
			video.CreateIndex(file, null);
		}

		public void Dispose()
		{
			video.Dispose();
			Directory.Delete(dir, true);
		}

		static string Data(string name)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(DecoderTests).Assembly.Location), "testdata", name);
		}

		// the Y plane at the start of data differs from ffmpeg's by at most 1
		static void AssertLuma(int picture, byte[] data)
		{
			byte[] reference = File.ReadAllBytes(Data("sample" + picture + ".y"));
			int max = 0;
			for (int i = 0; i < reference.Length; i++)
				max = Math.Max(max, Math.Abs(reference[i] - data[i]));
			Assert.True(max <= 1, "picture " + picture + " differs by " + max);
		}

		[Fact]
		public void PictureEqualsFfmpegs()
		{
			FrameInfoStruct fis;
			byte[] data;
			Assert.True(VideoDecoder.GetPicture(video, ConversionType.__yv12, 13, out fis, out data));
			Assert.Equal(176, fis.width);
			Assert.Equal(144, fis.height);
			Assert.Equal(3, fis.type);
			Assert.Equal(176 * 144 + 2 * 88 * 72, data.Length);
			AssertLuma(13, data);
		}

		[Fact]
		public void VideoMovedAwayGivesNoDecoder()
		{
			File.Move(video.StreamName, video.StreamName + ".moved");
			Assert.Throws<IOException>(() => VideoDecoder.Create(video, ConversionType.__yv12));
		}

		[Fact]
		public void SeekToALaterGopAndBack()
		{
			byte[] data = new byte[176 * 144 * 3 / 2];
			using (VideoDecoder vd = VideoDecoder.Create(video, ConversionType.__yv12))
			{
				vd.GoToFrame(26);
				vd.GetCurrentFrameData(data);
				AssertLuma(26, data);
				vd.GoToFrame(13);
				vd.GetCurrentFrameData(data);
				AssertLuma(13, data);
			}
		}
	}

	/// <summary>
	/// The picture search of the current cut panel (Search...) after a cut-out set with F6.
	/// </summary>
	[Collection("GUI")]
	public class PictureSearchTests
	{
		readonly MainWindow w;

		public PictureSearchTests(MainWindow w)
		{
			this.w = w;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void SearchFindsTheCutOutPictureAgain(bool sizeChange)
		{
			string video = w.Copy("sample.m2v", "search" + sizeChange + ".m2v");
			if (sizeChange)
			{
				// the first GOP of long.m2v (16x16 pictures) before sample.m2v: pictures the search cannot compare
				byte[] small = File.ReadAllBytes(w.Copy("long.m2v", "long.m2v")), sample = File.ReadAllBytes(video);
				int gop = 4;
				while (small[gop] != 0 || small[gop + 1] != 0 || small[gop + 2] != 1 || small[gop + 3] != 0xb3)
					gop++;
				using (FileStream f = File.Create(video))
				{
					f.Write(small, 0, gop);
					f.Write(sample, 0, sample.Length);
				}
			}
			w.OpenVideo(video);
			int first = w.State.VideoStream.PicturesCount - 36;
			w.Run(delegate
			{
				w.State.GoToVideoPosition(first + 21);
				foreach (MenuItem item in w.Main.Menu.MenuItems[1].MenuItems)
					if (item.Shortcut == Shortcut.F6)
						item.PerformClick();
				w.State.GoToVideoPosition(3);
				((Button)w.Main.Controls.Find("butStartSearch", true)[0]).PerformClick();
			});
			Assert.Equal(first + 21, w.State.CurrentCutOut.EndFrame);
			Assert.Equal(first + 21, w.State.CurrentVideoPosition);
		}
	}
}
