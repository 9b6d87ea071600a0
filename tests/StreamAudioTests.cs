/*
 * Checks the audio readers and the AVI writer against the test data beside the test assembly and
 * against what ffprobe and ffmpeg report. Load opens a file as the program does: the detected
 * audio type chooses the reader, then CreateIndex scans the file into samples, which the tests
 * query by index and by time. Run starts a tool and returns its trimmed standard output;
 * ProbeDuration and the AVI test read their results back through it. Files the tests write go to
 * the temp folder and are deleted before the asserts or in finally blocks.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;
using Zenrario.AVStreams;

namespace Tests
{
	public class StreamAudioTests
	{
		static readonly string Bin = Path.GetDirectoryName(typeof(StreamAudioTests).Assembly.Location);

		static string Data(string name)
		{
			return Path.Combine(Bin, "testdata", name);
		}

		// opens an audio file the way LoadAudioStreamAction does
		static BasicAudioStream Load(string name)
		{
			int offset;
			// The offset GetAudioType reports is not used; CreateIndex is given the whole file.
			BasicAudioStream audio = AudioType.Create(AudioType.GetAudioType(Data(name), out offset));
			audio.CreateIndex(Data(name), null);
			return audio;
		}

		static string Run(string exe, string args)
		{
			ProcessStartInfo psi = new ProcessStartInfo(exe, args);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			using (Process p = Process.Start(psi))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output.Trim();
			}
		}

		static decimal ProbeDuration(string file)
		{
			// ffprobe reports seconds, so the callers compare this with milliseconds divided by
			// 1000.
			return decimal.Parse(Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 " + file), CultureInfo.InvariantCulture);
		}

		[Theory]
		[InlineData("mono.mp2", "Mpeg12Audio", 42, 1152, 48000)]
		[InlineData("mono.ac3", "AC3Audio", 32, 1536, 48000)]
		[InlineData("mono.wav", "PCMAudio", 8000, 1, 8000)]
		[InlineData("mono.dts", "DTSAudio", 19, 512, 48000)]
		[InlineData("mono14.dts", "DTSAudio14", 19, 512, 48000)]
		public void IndexesEachAudioKindAndFindsSamplesByTime(string file, string reader, int count, int samplesPerFrame, int rate)
		{
			BasicAudioStream audio = Load(file);
			// The length of one frame in ms, for example 1000 * 1152 / 48000 = 24 for mono.mp2, 32
			// for AC3, and 0.125 for WAV, where a sample is a single PCM sample.
			decimal frameMs = 1000m * samplesPerFrame / rate;

			Assert.Equal(reader, audio.GetType().Name);
			Assert.Equal(count, audio.SamplesCount);
			Assert.Equal(count * frameMs, audio.Length, 6);
			Assert.Equal(rate, audio.GetSample(0).Samplerate);
			// GetLessOrSame returns the last sample starting at or before the time: for mp2, 60 ms
			// lies inside sample 2 (48–72 ms), and exactly 72 ms already gives sample 3.
			Assert.Equal(2, audio.GetLessOrSame(2.5m * frameMs));
			Assert.Equal(3, audio.GetLessOrSame(3 * frameMs));
			// A time before the first sample gives a negative index, and a time past the end gives
			// the last sample.
			Assert.True(audio.GetLessOrSame(-1) < 0);
			Assert.Equal(count - 1, audio.GetLessOrSame(count * frameMs + 1000));

			// a start delay moves every sample
			audio.StartDelay = 100;
			// With a 100 ms delay, every time shifts by 100: for mp2, 160 ms again falls inside
			// sample 2.
			Assert.Equal(2, audio.GetLessOrSame(100 + 2.5m * frameMs));
			Assert.Equal(100 + 3 * frameMs, audio.GetSample(3).absFrameTime, 6);
		}

		[Fact]
		public void LowSampleRateMpegAudioLayersKeepTheirFrameLengths()
		{
			// MPEG-2 Layer II, 24 kHz, 32 kbit/s: 1152 samples = 48 ms = 192 bytes
			MpegAudioType header = new MpegAudioType();
			Mpeg12Audio.ParseAudioHeader(new byte[] { 0xF5, 0x44, 0xC0 }, 0, header);
			Assert.Equal(192, header.FrameLength);
			Assert.Equal(48m, header.FrameTime);
			// MPEG-2 Layer III, same rates: 576 samples = 96 bytes
			Mpeg12Audio.ParseAudioHeader(new byte[] { 0xF3, 0x44, 0xC0 }, 0, header);
			Assert.Equal(96, header.FrameLength);
			// MPEG-1 Layer I, 44.1 kHz, 32 kbit/s: 8 whole slots of 4 bytes
			Mpeg12Audio.ParseAudioHeader(new byte[] { 0xFF, 0x10, 0xC0 }, 0, header);
			Assert.Equal(32, header.FrameLength);
		}

		[Theory]
		[InlineData(0xEC, 0x44)]	// reserved version
		[InlineData(0xFC, 0x02)]	// MPEG-1 Layer II, bitrate index 0 with the padding bit
		[InlineData(0xFC, 0x9C)]	// reserved sample rate
		public void MpegAudioIndexingPassesOverASyncWordWithoutAFrame(byte second, byte third)
		{
			// the sync pattern between frames 20 and 21 (192 bytes each) of mono.mp2, as damaged data carries it
			byte[] mp2 = File.ReadAllBytes(Data("mono.mp2"));
			string file = Path.Combine(Path.GetTempPath(), "sync" + second + third + ".mp2");
			using (FileStream f = File.Create(file))
			{
				// The first 21 frames are 21 * 192 = 4032 bytes, so the four stray bytes sit right
				// before frame 21.
				f.Write(mp2, 0, 21 * 192);
				f.Write(new byte[] { 0xFF, second, third, 0 }, 0, 4);
				f.Write(mp2, 21 * 192, mp2.Length - 21 * 192);
			}
			int offset;
			BasicAudioStream audio = AudioType.Create(AudioType.GetAudioType(file, out offset));
			Exception error = null;
			// The scan runs on its own thread, so a scan that never ends fails the test after the
			// 10 s wait instead of hanging the run.
			Thread scan = new Thread(delegate()
			{
				try
				{
					audio.CreateIndex(file, null);
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			scan.Start();
			bool ended = scan.Join(10000);
			// the cancel of the progress dialog
			BasicPacketStream.KeepRunning = false;
			scan.Join();
			// KeepRunning is static, so it is restored; otherwise every later CreateIndex would
			// stop at once.
			BasicPacketStream.KeepRunning = true;
			File.Delete(file);
			Assert.True(ended, "indexing does not end");
			Assert.Null(error);
			Assert.Equal(42, audio.SamplesCount);
			// The stray bytes are passed over rather than counted as a frame: there are still 42
			// samples, and frame 21 starts 4 bytes later.
			Assert.Equal(21 * 192 + 4, audio.GetSample(21).Position);
		}

		[Theory]
		[InlineData("mono.mp2")]
		[InlineData("mono.ac3")]
		[InlineData("mono.wav")]
		public void CutsTwoStretchesIntoOneFile(string file)
		{
			BasicAudioStream audio = Load(file);
			string dest = Path.Combine(Path.GetTempPath(), "cut_" + file);
			AudioStreamWriter w = (AudioStreamWriter)audio.CreateWriter(dest);
			decimal expected = 0;
			foreach (int[] ms in new int[][] { new int[] { 200, 400 }, new int[] { 600, 800 } })
			{
				// Both ends are samples found by time, and the end sample is included. For mp2,
				// 200 and 400 ms give samples 8 and 16, which is 192 to 408 ms, so 216 ms. 600 and
				// 800 ms give 600 to 816 ms, so another 216 ms, and ffprobe should report 0.432 s.
				int start = audio.GetLessOrSame(ms[0]), end = audio.GetLessOrSame(ms[1]);
				audio.Cut(w, start, end);
				expected += audio.GetSample(end).absFrameEndTime - audio.GetSample(start).absFrameTime;
			}
			w.Close();
			try
			{
				Assert.Equal(expected / 1000, ProbeDuration(dest), 3);
			}
			finally
			{
				File.Delete(dest);
			}
		}

		[Theory]
		[InlineData("mono.mp2")]
		[InlineData("mono.ac3")]
		public void ShippedSilenceFramesMatchTheStreamFormat(string file)
		{
			// the rows SilenceHandler reads beside the exe
			SilenceData silence = new SilenceData();
			silence.ReadXml(Path.Combine(Bin, "SilenceData.xml"));
			AudioType sample = Load(file).GetSample(0);
			MpegAudioType mpeg = sample as MpegAudioType;
			// Substring(5) drops "mono." to leave the type key, "mp2" or "ac3".
			SilenceData.SilenceRow row = silence.Silence.FindByTypeBitrateSamplerateMode(file.Substring(5), sample.Bitrate, sample.Samplerate,
				mpeg != null ? mpeg.mode.ToString() : sample.Mode);

			AudioType frame;
			if (mpeg != null)
				Mpeg12Audio.ParseAudioHeader(row.Data, 1, (MpegAudioType)(frame = new MpegAudioType()));
			else
				AC3Audio.ParseHeader(row.Data, (AC3AudioType)(frame = new AC3AudioType()));
			// A silence row must be exactly one frame long, and its own header must give the same
			// frame length and channel mode as the stream it will be inserted into.
			Assert.Equal(sample.FrameLength, row.Data.Length);
			Assert.Equal(sample.FrameLength, frame.FrameLength);
			Assert.Equal(sample.Mode, frame.Mode);
		}

		[Theory]
		[InlineData(false, 25, 1, "bgr24", "25/1")]
		[InlineData(true, 30000, 1001, "yuv420p", "30000/1001")]
		public void AviWriterWritesUncompressedFrames(bool yv12, int rate, int scale, string pixFmt, string frameRate)
		{
			const int width = 64, height = 48, frames = 5;
			// The bytes per pixel of the compared plane: the Y plane only for YV12, or three bytes
			// for BGR.
			int bpp = yv12 ? 1 : 3;
			string avi = Path.Combine(Path.GetTempPath(), "aviwriter" + yv12 + ".avi");
			string raw = Path.ChangeExtension(avi, ".raw");
			// rows of the picture (the Y plane for YV12) hold their row number, chroma is grey
			byte[] frame = new byte[yv12 ? width * height * 3 / 2 : width * height * 3];
			for (int i = 0; i < frame.Length; i++)
				frame[i] = i < width * height * bpp ? (byte)(i / (width * bpp)) : (byte)128;

			AviWriter aw = AviWriter.Create(avi, (decimal)rate / scale, width, height, yv12);
			for (int n = 0; n < frames; n++)
				aw.AddFrame(frame);
			aw.Close();
			try
			{
				Assert.Equal("rawvideo," + width + "," + height + "," + pixFmt + "," + frameRate + "," + frames,
					Run("ffprobe", "-v error -count_frames -show_entries stream=codec_name,width,height,pix_fmt,r_frame_rate,nb_read_frames -of csv=p=0 " + avi));
				Run("ffmpeg", "-v error -y -i " + avi + " -frames:v 1 -f rawvideo -pix_fmt " + pixFmt + " " + raw);
				byte[] decoded = File.ReadAllBytes(raw);
				Assert.Equal(frame.Length, decoded.Length);
				// Only the picture or luma bytes are compared one by one; the chroma is covered by
				// the length check above.
				for (int i = 0; i < width * height * bpp; i++)
					Assert.Equal(frame[i], decoded[i]);
			}
			finally
			{
				File.Delete(avi);
				File.Delete(raw);
			}
		}
	}
}
