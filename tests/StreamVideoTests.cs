using System;
using System.Collections;
using System.IO;
using System.Text;
using Xunit;
using Zenrario.AVStreams;
using Zenrario.Common;

namespace Tests
{
	public class StreamVideoTests : IDisposable
	{
		const string Mpeg2Pattern = "IBBPBBPBBPBBIBBPBBPBBPBBIBBPBBPBBPBI";
		readonly string dir = Path.Combine(Path.GetTempPath(), "svt" + Guid.NewGuid().ToString("N"));

		class Progress : IProcessInformation
		{
			public ArrayList Values = new ArrayList();
			public string Description;
			public decimal PercentageComplete { set { Values.Add(value); } }
			public bool KeepRunning { get { return true; } }
			public string ProgressDescription { set { Description = value; } }
		}

		// Hands back intra2.m2v (2 I pictures) as the re-encoded stretch.
		class TwoPictureEncoder : IVideoEncoder
		{
			public string Added = "";
			public string TempFile;
			public bool CanAddFrame(BasicVideoStream v, int startFrame) { return true; }
			public void AddFrames(BasicVideoStream v, int startFrame, int endFrame, IProcessInformation pi) { Added += startFrame + "-" + endFrame + " "; }
			public bool HasFrames { get { return Added != ""; } }
			public string Encode()
			{
				TempFile = Path.Combine(Path.GetDirectoryName(TempFile), Guid.NewGuid() + ".mpv");
				File.Copy(Data("intra2.m2v"), TempFile);
				return TempFile;
			}
		}

		public StreamVideoTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		static string Data(string name)
		{
			return Path.Combine(Path.GetDirectoryName(typeof(StreamVideoTests).Assembly.Location), "testdata", name);
		}

		// a copy in the temp folder, since indexing writes a .info file beside the stream
		string Copy(string name)
		{
			string f = Path.Combine(dir, name);
			File.Copy(Data(name), f);
			return f;
		}

		static Mpeg12Video Open(string file, IProcessInformation pi)
		{
			Mpeg12Video v = new Mpeg12Video();
			v.CreateIndex(file, pi);
			return v;
		}

		static string Pattern(BasicVideoStream v)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < v.PicturesCount; i++)
				sb.Append(v.GetPicture(i).PictureType);
			return sb.ToString();
		}

		[Theory]
		[InlineData("sample.m2v", Mpeg2Pattern, 25, 1, true, 3, "16:9")]
		[InlineData("sample.m1v", "IBBPBBPBBPBBIBBPBBPBBPBBIBBPBP", 30000, 1001, false, 1, null)]
		public void OpenAndIndexAsTheLoadActionDoes(string name, string pattern, int rateNum, int rateDen, bool mpeg2, int aspect, string ratioText)
		{
			Progress pi = new Progress();
			Mpeg12Video v = Open(Copy(name), pi);
			try
			{
				Assert.Equal(pattern.Length, v.PicturesCount);
				Assert.Equal(pattern, Pattern(v));
				Assert.Equal((decimal)rateNum / rateDen, v.FramesPerSecond);
				Assert.Equal(mpeg2, v.Sequence0.sequence_extension_exist);
				Assert.Equal(176, v.Sequence0.horizontal_size_value);
				Assert.Equal(144, v.Sequence0.vertical_size_value);
				Assert.Equal(aspect, v.Sequence0.aspect_ratio_information);
				// MPEG-1 is always progressive, and the MPEG-2 sample is encoded so
				Assert.True(v.Sequence0.progressive_sequence);
				if (mpeg2)
				{
					Assert.Equal(ratioText, Mpeg12VideoConst.Mpeg2RatioInfo[v.Sequence0.aspect_ratio_information]);
					Assert.Equal(16 / 9m, Mpeg12VideoConst.Mpeg2RatioValue[v.Sequence0.aspect_ratio_information]);
				}
				// progress is pushed while scanning
				Assert.NotNull(pi.Description);
				Assert.True(pi.Values.Count > 1);
			}
			finally
			{
				v.Dispose();
			}
		}

		[Fact]
		public void NextAndPreviousPictureQueries()
		{
			Mpeg12Video v = Open(Copy("sample.m2v"), null);
			try
			{
				Assert.Equal(12, v.CalculateNextFramePos(0, FrameType.I));
				Assert.Equal(15, v.CalculateNextFramePos(12, FrameType.P));
				Assert.Equal(13, v.CalculateNextFramePos(12, FrameType.B));
				Assert.Equal(12, v.CalculatePrevFramePos(20, FrameType.I));
				Assert.Equal(9, v.CalculatePrevFramePos(12, FrameType.P));
				// clamped at both ends of the stream
				Assert.Equal(35, v.CalculateNextFramePos(35, FrameType.I));
				Assert.Equal(0, v.CalculatePrevFramePos(5, FrameType.I));

				// picture 12 opens the second GOP, an open one whose leading B pictures are 10 and 11
				Picture p = v.GetPicture(12);
				Assert.Equal(2, p.temporal_reference);
				GOP g = (GOP)v.GetPrevMpeg12Object(typeof(GOP), p);
				Assert.False(g.closed_gop);
				Assert.IsType<Sequence>(v.GetPrevMpeg12Object(null, g));
				Picture b = (Picture)v.GetNextMpeg12Object(typeof(Picture), p);
				Assert.Equal(10, b.abs_picture_number);
				Assert.Null(v.GetPicture(36));
				Assert.Equal(35, v.GetPictureSecure(36).abs_picture_number);
			}
			finally
			{
				v.Dispose();
			}
		}

		static ArrayList ObjectsOf(IndexContainer ic, Type t)
		{
			ArrayList l = new ArrayList();
			foreach (Mpeg12Object o in ic.IndexList)
				if (o.GetType() == t) l.Add(o);
			return l;
		}

		// leaves the first sequence header only, as encoders that repeat none write a stream
		static void DropLaterSequenceHeaders(string file)
		{
			byte[] d = File.ReadAllBytes(file);
			MemoryStream o = new MemoryStream();
			int from = 0;
			for (int i = 1; i < d.Length - 3; i++)
				if (d[i] == 0 && d[i + 1] == 0 && d[i + 2] == 1 && d[i + 3] == 0xb3)
				{
					o.Write(d, from, i - from);
					// on to the GOP header, past the sequence extension
					for (from = i + 4; d[from] != 0 || d[from + 1] != 0 || d[from + 2] != 1 || d[from + 3] != 0xb8; from++) ;
				}
			o.Write(d, from, d.Length - from);
			File.WriteAllBytes(file, o.ToArray());
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void CutTwoStretchesThroughTheWriter(bool sequenceHeaderOnEveryGop)
		{
			string source = Copy("sample.m2v");
			if (!sequenceHeaderOnEveryGop)
				DropLaterSequenceHeaders(source);
			Mpeg12Video v = Open(source, null);
			string dest = Path.Combine(dir, "cut.mpv");
			Mpeg12StreamWriter w = (Mpeg12StreamWriter)v.CreateWriter(dest);
			w.SequenceEnd = SequenceEndAction.EOF;
			w.FirstSequence = FirstSequenceAction.maxBitrate;
			// 16:9 source written as 4:3
			w.NewAspectRatio = 2;
			w.PI = new Progress();
			v.Cut(w, 0, 9);
			// the second stretch starts at the I picture of an open GOP: its leading B pictures go; without a
			// sequence header of its own it is given a copy of the first, indexed where it is written
			v.Cut(w, 12, 21);
			ArrayList written = ObjectsOf(w.ResultIndex, typeof(Sequence));
			Assert.True(((Sequence)written[1]).adress > ((Sequence)written[0]).adress);
			w.Close();
			v.Dispose();
			Assert.Equal(20, ObjectsOf(w.ResultIndex, typeof(Picture)).Count);

			byte[] data = File.ReadAllBytes(dest);
			Assert.Equal(new byte[] { 0, 0, 1, 0xb3 }, new byte[] { data[0], data[1], data[2], data[3] });
			Assert.Equal(new byte[] { 0, 0, 1, 0xb7 }, new byte[] { data[data.Length - 4], data[data.Length - 3], data[data.Length - 2], data[data.Length - 1] });

			Mpeg12Video r = Open(dest, null);
			try
			{
				Assert.Equal("IBBPBBPBBPIBBPBBPBBP", Pattern(r));
				int sequences = 0;
				for (Sequence s = r.Sequence0; s != null; s = (Sequence)r.GetNextMpeg12Object(typeof(Sequence), s), sequences++)
					Assert.Equal(2, s.aspect_ratio_information);
				Assert.Equal(2, sequences);
				Assert.True(r.ContainsGOPErrors == false);
				GOP g = (GOP)r.GetPrevMpeg12Object(typeof(GOP), r.GetPicture(10));
				// the joined GOP is closed and its time code continues after the first 10 pictures
				Assert.True(g.closed_gop);
				Assert.Equal(10, g.time_code.pictures);
				Assert.Equal(0, r.GetPicture(10).temporal_reference);
				Assert.IsType<Picture>(r.GetNextMpeg12Object(null, g));
				Assert.Equal(MpegFrameTypes.I_Frame, ((Picture)r.GetNextMpeg12Object(null, g)).picture_coding_type);
			}
			finally
			{
				r.Dispose();
			}
		}

		[Theory]
		[InlineData(SequenceEndAction.EOC, 2)]
		[InlineData(SequenceEndAction.none, 0)]
		public void CutEndingOnBPicturesReencodesThem(SequenceEndAction sequenceEnd, int sequenceEnds)
		{
			Mpeg12Video v = Open(Copy("sample.m2v"), null);
			string dest = Path.Combine(dir, "enc.mpv");
			TwoPictureEncoder enc = new TwoPictureEncoder();
			enc.TempFile = Path.Combine(dir, "x");
			Mpeg12StreamWriter w = (Mpeg12StreamWriter)v.CreateWriter(dest);
			w.SequenceEnd = sequenceEnd;
			w.VideoEncoder = enc;
			w.RecalcBitrate = true;
			// pictures 22 and 23 are B pictures: they cannot be copied without the following I
			v.Cut(w, 12, 23);
			w.Close();
			v.Dispose();
			Assert.Equal("22-23 ", enc.Added);
			Assert.False(File.Exists(enc.TempFile));

			Mpeg12Video r = Open(dest, null);
			try
			{
				Assert.Equal("IBBPBBPBBPII", Pattern(r));
				// EOC closes each stretch with a sequence end code, none writes no sequence end code
				Assert.Equal(sequenceEnds, ObjectsOf(w.ResultIndex, typeof(SequenceEnd)).Count);
				// RecalcBitrate rewrites the first sequence with the measured rate (400 bit/s units)
				Sequence s0 = r.Sequence0;
				Sequence s1 = (Sequence)r.GetNextMpeg12Object(typeof(Sequence), s0);
				Assert.Equal((int)(s1.adress * 25 / (10 * 50)), s0.bit_rate_value);
			}
			finally
			{
				r.Dispose();
			}
		}

		[Fact]
		public void FileWithoutMpegStartCodesIsRejected()
		{
			Assert.Throws<ApplicationException>(() => Open(Copy("notmpeg.txt"), null));
		}
	}
}
