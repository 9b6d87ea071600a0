using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Configuration;
using StringResources;
using Zenrario.AVStreams;

namespace Tests
{
	/// <summary>
	/// Cut, mux and re-encode through StateController.ProcessCut and CutAudioOnly as the main
	/// window joins them, the settings set as the cut and settings dialogs set them, the output
	/// checked with ffprobe.
	/// </summary>
	[Collection("GUI")]
	public class CutTests : IDisposable
	{
		readonly MainWindow w;

		public CutTests(MainWindow w)
		{
			this.w = w;
		}

		public void Dispose()
		{
			Settings s = Settings.CurrentSettings;
			s.EncodeMode = s.MuxingMode = s.OnMuxDeleteES = false;
			s.CreateInfoFile = s.CreateD2VFile = s.AutoCreateChapters = s.DVDAuthorChapters = false;
			s.UsedEncoderInfo = s.UsedMuxerInfo = null;
			s.Encode_Bitrate = 0;
			s.MRUMuxPathEntries = new ArrayList();
		}

		static string Run(string program, string args)
		{
			ProcessStartInfo si = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process p = Process.Start(si))
			{
				string output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return output;
			}
		}

		/// <summary>
		/// The values ffprobe gives for the entries, joined: "video 26 audio 43" for the streams'
		/// kinds and picture counts, "IBBP" for the pictures' types.
		/// </summary>
		static string Probe(string file, string entries)
		{
			return Run("ffprobe", "-v error -count_frames -show_entries " + entries + " -of default=nw=1:nk=1 \"" + file + "\"").Trim().Replace("\n", entries.StartsWith("frame") ? "" : " ");
		}

		static string Probe(string file)
		{
			return Probe(file, "stream=codec_type,nb_read_frames");
		}

		/// <summary>
		/// A cut from picture to picture through Set cut-in (F5), Set cut-out (F6) and Add to cut list (F7).
		/// </summary>
		void Cut(int from, int to)
		{
			w.Run(delegate
			{
				w.State.GoToVideoPosition(from);
				Key(Shortcut.F5);
				w.State.GoToVideoPosition(to);
				Key(Shortcut.F6);
				Key(Shortcut.F7);
			});
		}

		void Key(Shortcut key)
		{
			foreach (MenuItem item in w.Main.Menu.MenuItems[1].MenuItems)
				if (item.Shortcut == key)
					item.PerformClick();
		}

		/// <summary>
		/// Pictures 0-12 and 12-24 of sample.m2v with mono.mp2 cut into name_cut.m2v.
		/// </summary>
		string CutTwo(string name, out ArrayList messages)
		{
			w.OpenVideo(w.Copy("sample.m2v", name + ".m2v"), w.Copy("mono.mp2", name + ".mp2"));
			Cut(0, 12);
			Cut(12, 24);
			string dest = Path.Combine(w.Dir, name + "_cut.m2v");
			messages = w.Run(delegate { w.State.ProcessCut(w.State.Cuts, dest, false, false); });
			return dest;
		}

		[Fact]
		public void CutWritesVideoAudioInfoIndexAndChapterFiles()
		{
			Settings s = Settings.CurrentSettings;
			s.CreateInfoFile = s.CreateD2VFile = s.AutoCreateChapters = s.DVDAuthorChapters = true;
			ArrayList messages;
			string dest = CutTwo("es", out messages);
			Assert.Empty(messages);
			Assert.Equal("video 26", Probe(dest));
			Assert.Equal("audio 43", Probe(Path.ChangeExtension(dest, ".mp2")));
			Assert.True(File.Exists(dest + ".info"));
			Assert.Contains(dest, File.ReadAllText(Path.ChangeExtension(dest, ".d2v")));
			Assert.Equal("00:00:00.000", File.ReadAllText(Path.ChangeExtension(dest, ".dvdauthor.txt")).Trim());
		}

		[Theory]
		[InlineData("0")]
		[InlineData("1")]
		public void MuxJoinsTheCutIntoAProgramStreamAndDeletesTheElementaryFiles(string outputType)
		{
			// the output type, as the muxer plug-in's settings dialog stores it: program stream (mpg) or DVD (vob)
			Type plugin = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(typeof(CutTests).Assembly.Location), "Provider", "mux", "ImagoMPGMuxerProvider.dll")).GetType("ImagoMPGMuxerProvider.Settings");
			plugin.GetMethod("SetValueRow", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "OutputType", outputType });
			Settings s = Settings.CurrentSettings;
			s.MuxingMode = s.OnMuxDeleteES = s.CreateInfoFile = true;
			s.UsedMuxerInfo = s.ExternalTools.Configuration.FindByDisplayName("ImagoMPG-Muxer");
			s.MRUMuxPathEntries = new ArrayList(new string[] { w.Dir });
			ArrayList messages;
			string dest = CutTwo("mux" + outputType, out messages);
			Assert.Empty(messages);
			// the muxer's output is renamed to the requested name (a DVD stream has its navigation packets first)
			Assert.EndsWith("video 26 audio 43", Probe(Path.ChangeExtension(dest, ".mpg")));
			Assert.False(File.Exists(dest) || File.Exists(dest + ".info") || File.Exists(Path.ChangeExtension(dest, ".mp2")));
		}

		[Fact]
		public void CutInOnAPPictureIsReEncoded()
		{
			// the plug-in's program path, as its settings dialog stores it (see stubs/MpegTools/set-program-paths.sh)
			string dir = Path.Combine(Path.GetDirectoryName(typeof(CutTests).Assembly.Location), "Provider", "encode");
			Type plugin = Assembly.LoadFrom(Path.Combine(dir, "QuEncProvider.dll")).GetType("QuEncProvider.Settings");
			plugin.GetMethod("SetValueRow", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "QuEncPath", Path.Combine(dir, "QuEnc.exe") });
			plugin.GetMethod("CommitChanges").Invoke(null, null);
			Settings s = Settings.CurrentSettings;
			s.EncodeMode = true;
			s.UsedEncoderInfo = s.ExternalTools.Configuration.FindByDisplayName("QuEnc");
			// as the encoding tab sets it: the sample's header rate is the VBR mark (104857 kbit/s), more than
			// the stand-in's encoder takes in its buffer
			s.Encode_Bitrate = 1000;
			w.OpenVideo(w.Copy("sample.m2v", "enc.m2v"));
			Assert.Equal(MpegFrameTypes.P_Frame, w.State.VideoStream.GetPicture(3).picture_coding_type);
			Cut(3, 12);
			string dest = Path.Combine(w.Dir, "enc_cut.m2v");
			Assert.Empty(w.Run(delegate { w.State.ProcessCut(w.State.Cuts, dest, false, false); }));
			string types = Probe(dest, "frame=pict_type");
			Assert.Equal(10, types.Length);
			Assert.True(types.StartsWith("I") && types.EndsWith("I"), types);
		}

		[Fact]
		public void CutAudioOnlyWritesTheAudioCuts()
		{
			w.OpenVideo(w.Copy("sample.m2v", "aud.m2v"), w.Copy("mono.mp2", "aud.mp2"));
			Cut(0, 12);
			Cut(12, 24);
			string dest = Path.Combine(w.Dir, "aud_cut");
			Assert.Empty(w.Run(delegate { w.State.CutAudioOnly(dest); }));
			Assert.Equal("audio 43", Probe(dest + ".mp2"));
			Assert.False(File.Exists(dest + ".m2v"));
		}

		[Fact]
		public void EncodeModeWithoutEncoderCutsNothing()
		{
			Settings.CurrentSettings.EncodeMode = true;
			ArrayList messages;
			string dest = CutTwo("noenc", out messages);
			Assert.Equal(Resource.CurrentResource["NO_ENCODER"], messages[0]);
			Assert.False(File.Exists(dest));
		}

		[Fact]
		public void MuxWithoutMuxerKeepsTheElementaryFiles()
		{
			Settings s = Settings.CurrentSettings;
			s.MuxingMode = s.OnMuxDeleteES = true;
			s.MRUMuxPathEntries = new ArrayList(new string[] { w.Dir });
			ArrayList messages;
			string dest = CutTwo("nomux", out messages);
			Assert.Equal(Resource.CurrentResource["NO_MUXER"], messages[0]);
			Assert.True(File.Exists(dest));
			Assert.False(File.Exists(Path.ChangeExtension(dest, ".mpg")));
		}

		[Fact]
		public void CutInOnABPictureOutsideEncodeModeNeedsAnEncoder()
		{
			w.OpenVideo(w.Copy("sample.m2v", "b.m2v"));
			string dest = Path.Combine(w.Dir, "b_cut.m2v");
			ArrayList messages = w.Run(delegate
			{
				// as a project made in encode mode holds it
				w.AddCut(1, 12);
				w.State.ProcessCut(w.State.Cuts, dest, false, false);
			});
			Assert.Equal(Resource.CurrentResource["ENCODER_REQUIRED"], messages[0]);
		}
	}
}
