using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Configuration;
using GUI;
using Zenrario.Algorithms;
using Zenrario.AVStreams;

namespace Tests
{
	/// <summary>
	/// The main window's jobs through StateController as CMMain wires it: opening streams, the
	/// video tabs, the title, project files.
	/// </summary>
	[Collection("GUI")]
	public class ProjectTests
	{
		readonly MainWindow w;

		public ProjectTests(MainWindow w)
		{
			this.w = w;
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
			Assert.Equal(0, w.State.CurrentVideoPosition);
		}
	}
}
