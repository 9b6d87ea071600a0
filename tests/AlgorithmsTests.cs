using System;
using System.Collections;
using System.IO;
using Xunit;
using Zenrario.Algorithms;
using Zenrario.AVStreams;

namespace Tests
{
	public class AlgorithmsTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "alg" + Guid.NewGuid().ToString("N"));

		public AlgorithmsTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		// a copy in the temp folder, since indexing writes beside the stream
		string Copy(string name)
		{
			string f = Path.Combine(dir, name);
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(AlgorithmsTests).Assembly.Location), "testdata", name), f);
			return f;
		}

		Mpeg12Video Video(string name)
		{
			Mpeg12Video v = new Mpeg12Video();
			v.CreateIndex(Copy(name), null);
			return v;
		}

		BasicAudioStream Audio(string name)
		{
			string f = Copy(name);
			int offset;
			BasicAudioStream a = AudioType.Create(AudioType.GetAudioType(f, out offset));
			a.CreateIndex(f, null);
			return a;
		}

		static CutPoint Cut(BasicVideoStream v, int start, int end, params BasicAudioStream[] audio)
		{
			CutPoint cp = new CutPoint();
			cp.VideoStream = v;
			cp.StartFrame = start;
			cp.EndFrame = end;
			cp.AudioStreams = new ArrayList(audio);
			return cp;
		}

		/// <summary>
		/// Two cuts of sample.m2v (25 fps) with chapters: 0-17 with one at the I picture 12,
		/// 24-35 with one at its start and one at the P picture 30, which moves to the I picture 35.
		/// In the joined output the chapters are at 0, 12, 18 and 29.
		/// </summary>
		[Theory]
		[InlineData(typeof(DVDAuthorChapterWriter), "00:00:00.000|00:00:00.480|00:00:00.720|00:00:01.160")]
		[InlineData(typeof(ScenaristWriter), "00:00:00:00|00:00:00:12|00:00:00:18|00:00:01:04")]
		[InlineData(typeof(MaestroCHPWriter), "$Spruce_IFrame_List||00:00:00:00|00:00:00:12|00:00:00:18|00:00:01:04")]
		[InlineData(typeof(CCEChapterWriter), "chapter=0:|chapter=12:|chapter=18:|chapter=29:")]
		[InlineData(typeof(IfoEditCelltimesWriter), "12|18|29")]
		[InlineData(typeof(OGGChapterWriter), "CHAPTER01=00:00:00.000|CHAPTER01NAME=Chapter 1|CHAPTER02=00:00:00.480|CHAPTER02NAME=Chapter 2"
			+ "|CHAPTER03=00:00:00.720|CHAPTER03NAME=Chapter 3|CHAPTER04=00:00:01.160|CHAPTER04NAME=Chapter 4")]
		public void ChapterFilesOfTwoCuts(Type writerType, string expected)
		{
			Mpeg12Video v = Video("sample.m2v");
			BaseCutList cuts = new BaseCutList();
			cuts.Add(Cut(v, 0, 17));
			cuts.Add(Cut(v, 24, 35));
			cuts[0].AddChapter(12);
			cuts[1].AddChapter(24);
			cuts[1].AddChapter(30);

			string file = Path.Combine(dir, "chapters.txt");
			using (ChapterListWriter w = (ChapterListWriter)Activator.CreateInstance(writerType, file))
				w.WriteContent(cuts);
			Assert.Equal(expected.Split('|'), File.ReadAllLines(file));
		}

		[Fact]
		public void AutoCreatedChaptersCarryTheirSpacingAcrossCuts()
		{
			Mpeg12Video v = Video("long.m2v");
			BaseCutList cuts = new BaseCutList();
			cuts.Add(Cut(v, 0, 999));
			cuts.Add(Cut(v, 1200, 2999));
			cuts[1].AddChapter(1300);

			cuts.AutoCreateChapters(1);
			// one minute is 1500 pictures: 1000 of them in the first cut, so the next chapter is
			// 500 pictures into the second cut, at 1700, moved to the next I picture
			Assert.Equal(new int[] { 0 }, cuts[0].ChapterItems);
			Assert.Equal(new int[] { 1704 }, cuts[1].ChapterItems);
		}

		/// <summary>
		/// mono.mp2 has 24 ms packets; with a start delay of 30 ms packet k starts at 30 + 24 k.
		/// The first cut starts 30 ms before its audio: one silent packet pads it, 6 ms stay.
		/// The second cut starts at 480 ms, between packets 18 (462) and 19 (486): the nearer,
		/// 19, is taken with 6 ms delay and no padding.
		/// </summary>
		[Fact]
		public void AudioCutPositionsWithAStartDelay()
		{
			Mpeg12Video v = Video("sample.m2v");
			BasicAudioStream a = Audio("mono.mp2");
			a.StartDelay = 30;
			BaseCutList cuts = new BaseCutList();
			cuts.Add(Cut(v, 0, 11, a));
			cuts.Add(Cut(v, 12, 23, a));

			cuts.RecalculateAudioCuts();
			AudioCutInfo first = cuts[0].AudioInfo(0), second = cuts[1].AudioInfo(0);
			Assert.Equal(new object[] { 0, 1, 6m, 18, 0, 0m }, new object[] { first.StartFrame, first.LeftPaddingFrames, first.StartDelay, first.EndFrame, first.RightPaddingFrames, first.EndDelay });
			Assert.Equal(new object[] { 19, 0, 6m, 38, 0, 0m }, new object[] { second.StartFrame, second.LeftPaddingFrames, second.StartDelay, second.EndFrame, second.RightPaddingFrames, second.EndDelay });
		}

		[Theory]
		[InlineData("DVD2AVI", Zenrario.Common.SequenceEndAction.EOF)]
		[InlineData("DVD2AVI", Zenrario.Common.SequenceEndAction.none)]
		[InlineData("DGIndex V13", Zenrario.Common.SequenceEndAction.EOF)]
		public void IndexFileOfACutResult(string version, Zenrario.Common.SequenceEndAction sequenceEnd)
		{
			Mpeg12Video v = Video("sample.m2v");
			string output = Path.Combine(dir, "cut.m2v");
			Mpeg12StreamWriter w = (Mpeg12StreamWriter)v.CreateWriter(output);
			w.SequenceEnd = sequenceEnd;
			// both stretches end on P pictures, so nothing needs re-encoding
			v.Cut(w, 0, 9);
			v.Cut(w, 24, 33);
			w.Close();

			string d2v = Path.Combine(dir, "cut.d2v");
			using (d2vBaseWriter writer = d2vBaseWriter.CreateWriter(d2v, version))
				writer.WriteContent(w.ResultIndex, output);
			string[] lines = File.ReadAllLines(d2v);
			// the header is the first bytes of the file, with no byte-order mark before it
			Assert.Equal((byte)'D', File.ReadAllBytes(d2v)[0]);
			Assert.StartsWith(version == "DVD2AVI" ? "DVD2AVIProjectFile" : "DGIndexProjectFile", lines[0]);
			Assert.Contains("iDCT_Algorithm=2", lines);
			Assert.Contains(version == "DVD2AVI" ? "Frame_Rate=25000" : "Frame_Rate=25000 (25/1)", lines);
			Assert.StartsWith("FINISHED", lines[lines.Length - 1]);
			// one line per GOP of the output
			Assert.Equal(2, Array.FindAll(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, "^([89a-f]00|7 0) ")).Length);
		}
	}
}
