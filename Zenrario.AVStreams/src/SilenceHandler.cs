/*
 * Supplies stored silent audio samples, matched on codec type, bit rate, sample rate and mode,
 * through one lazily created shared instance. Its table is loaded from SilenceData.xml beside the
 * entry assembly if that file exists, and any load error leaves the table empty.
 */
using System;
using Zenrario.Common;
using System.IO;
using System.Reflection;

namespace Zenrario.AVStreams
{
	public class SilenceHandler
	{

		private static SilenceHandler current;
		private SilenceData silence;

		SilenceHandler()
		{
			this.silence = new SilenceData();
			try
			{
				string path = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "SilenceData.xml");
				if (File.Exists(path))
					this.silence.ReadXml(path);
			}
			catch (Exception)
			{
			}
		}

		public static SilenceHandler Current
		{
			get
			{
				if (current == null)
					current = new SilenceHandler();
				return current;
			}
		}
		/// <summary>
		/// Codec names accepted as the type key.
		/// </summary>
		public struct Type
		{
			public const string MP2 = "mp2";
			public const string MP3 = "mp3";
			public const string AC3 = "ac3";
		}

		private SilenceData.SilenceRow Select(string type, int bitRate, int sampleRate, string mode)
		{
			SilenceData.SilenceRow result = this.silence.Silence.FindByTypeBitrateSamplerateMode(type, bitRate, sampleRate, mode);
			return result;
		}

		public bool HasSample(string type, int bitRate, int sampleRate, string mode)
		{
			return this.Select(type, bitRate, sampleRate, mode) != null;
		}

		/// <summary>
		/// Writes the matched sample paketCount times, but the row is used without a null check, so
		/// HasSample should confirm a match first.
		/// </summary>
		public void WriteSample(AVStreamWriter fs, string type, int bitRate, int sampleRate, string mode, int paketCount)
		{
			SilenceData.SilenceRow sr = this.Select(type, bitRate, sampleRate, mode);
			for (int i = 0; i < paketCount; i++)
				fs.Write(sr.Data, 0, sr.Data.Length);
		}
	}
}
