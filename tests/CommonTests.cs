/*
 * Checks the static helpers in Zenrario.Common against worked values: frame counts turned into
 * time strings and timecodes, times turned back into frames, media types chosen by file extension,
 * and exception and string-table messages. Helper.useNTSCDropFrame is static state shared with
 * other tests, so the timecode test sets it in a try block and resets it in finally.
 */
using System;
using Xunit;
using Zenrario.Common;

namespace Tests
{
	public class CommonTests
	{
		// the frame rate an NTSC stream reports
		static readonly decimal Ntsc = 30000m / 1001m;

		[Fact]
		public void FrameTimesAsTheCutListShowsThem()
		{
			Assert.Equal("00:00:01,000", Helper.FramesToTimeString(25, 25m));
			// 1800 pictures at 30000/1001 fps last 1800 × 1001 / 30000 = 60.06 s.
			Assert.Equal("00:01:00,060", Helper.FramesToTimeString(1800, Ntsc));
			Assert.Equal("---", Helper.FramesToTimeString(-1, 25m));
			Assert.Equal("00:00:02,000 (50)", Helper.FramesToTimeAndPicString(50, 25m));
		}

		[Fact]
		public void TimeToFrameTruncatesToTheEarlierFrame()
		{
			// 1.5 s at 25 fps is 37.5 pictures and 1 s at 29.97 fps is 29.97; both truncate down.
			Assert.Equal(37, Helper.TimeToFrame(new DateTime(1, 1, 1, 0, 0, 1, 500), 25m));
			Assert.Equal(29, Helper.TimeToFrame(new DateTime(1, 1, 1, 0, 0, 1, 0), Ntsc));
		}

		[Fact]
		public void TimeCodeWithAndWithoutNtscDropFrame()
		{
			try
			{
				Helper.useNTSCDropFrame = false;
				Assert.Equal("00:01:00:00", Helper.FramesToTimeStringPictureNumber(1800, Ntsc));
				Helper.useNTSCDropFrame = true;
				// With drop frame, labels 0 and 1 are skipped at each minute except every tenth,
				// so picture 1800 shows ;02 and picture 18000 shows nine minutes × 2 = ;18.
				Assert.Equal("00:01:00;02", Helper.FramesToTimeStringPictureNumber(1800, Ntsc));
				Assert.Equal("00:10:00;18", Helper.FrameToTimeCode(18000, Ntsc).ToString());
				// drop frame counting applies to 29.97 fps only
				Assert.Equal("00:01:12:00", Helper.FramesToTimeStringPictureNumber(1800, 25m));
			}
			finally
			{
				Helper.useNTSCDropFrame = false;
			}
		}

		[Fact]
		public void MediaTypeByExtension()
		{
			Assert.Equal(MediaType.Video, Helper.GetMediaType(@"C:\a\movie.M2V"));
			Assert.Equal(MediaType.Audio, Helper.GetMediaType("sound.ac3"));
			Assert.Equal(MediaType.Project, Helper.GetMediaType("cuts.cpf"));
			Assert.Equal(MediaType.Unknown, Helper.GetMediaType("noextension"));
		}

		[Fact]
		public void ExceptionTextFromTheStringTableOrAsItIs()
		{
			var rm = StringResources.Resource.CurrentResource.Manager;
			Assert.Equal(StringResources.Resource.CurrentResource[StringResources.Resource.CUT_FINISHED],
				new ZenrarioException(StringResources.Resource.CUT_FINISHED).FormatMessage(rm));
			// Text that is not a string-table key comes back unchanged.
			Assert.Equal("plain text", new ZenrarioException("plain text").FormatMessage(rm));
			Assert.IsAssignableFrom<ApplicationException>(new ZenrarioException("x"));
		}

		[Fact]
		public void StringTableFormatsMessages()
		{
			var res = StringResources.Resource.CurrentResource;
			Assert.False(string.IsNullOrEmpty(res[StringResources.Resource.WINDOW_CUT_LIST]));
			Assert.Contains("movie.m2v", res.FormatMessage(StringResources.Resource.FILE_EXIST, "movie.m2v"));
		}
	}
}
