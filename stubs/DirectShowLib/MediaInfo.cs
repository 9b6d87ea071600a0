// Stand-in for DirectShow's parsers (part of the DirectShowLib stand-in), written from the files the
// project plays through GUI/src/DirectShowPlayer.cs: their length, read from their headers.
using System;
using System.IO;
using System.Text;

namespace DirectShowLib {
	internal static class MediaInfo {
		private static readonly double[] FrameRates = { 0, 24000 / 1001.0, 24, 25, 30000 / 1001.0, 30, 50, 60000 / 1001.0, 60 };
		private static readonly int[][] MpegAudioRates = {
			new int[] { 0, 32, 64, 96, 128, 160, 192, 224, 256, 288, 320, 352, 384, 416, 448 },
			new int[] { 0, 32, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384 },
			new int[] { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 },
			new int[] { 0, 32, 48, 56, 64, 80, 96, 112, 128, 144, 160, 176, 192, 224, 256 },
			new int[] { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 } };
		private static readonly int[] Ac3Rates = { 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 384, 448, 512, 576, 640 };
		private static readonly int[] DtsSampleRates = { 0, 8000, 16000, 32000, 0, 0, 11025, 22050, 44100, 0, 0, 12000, 24000, 48000, 0, 0 };

		/// <summary>
		/// Seconds of an MPEG-1/2 video (elementary or program stream), MPEG audio, AC-3, DTS or WAV
		/// file, or -1 for any other file. Audio streams are taken as constant bit rate.
		/// </summary>
		public static double Duration(string file, out bool video) {
			video = false;
			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
				byte[] h = new byte[12];
				if (fs.Read(h, 0, h.Length) < h.Length)
					return -1;
				long length = fs.Length;
				if (h[0] == 0 && h[1] == 0 && h[2] == 1 && (h[3] == 0xB3 || h[3] == 0xBA)) {
					video = true;
					return VideoDuration(fs);
				}
				if (Encoding.ASCII.GetString(h, 0, 4) == "RIFF" && Encoding.ASCII.GetString(h, 8, 4) == "WAVE")
					return WavDuration(fs);
				if (h[0] == 0x0B && h[1] == 0x77) {
					int rate = (h[4] & 0x3F) >> 1;
					return rate < Ac3Rates.Length ? length * 8.0 / (Ac3Rates[rate] * 1000) : -1;
				}
				if (h[0] == 0x7F && h[1] == 0xFE && h[2] == 0x80 && h[3] == 0x01) {
					// NBLKS (7 bits), FSIZE (14 bits) and SFREQ (4 bits) of the core frame header.
					int bits = (h[4] << 24) | (h[5] << 16) | (h[6] << 8) | h[7];
					int samples = (((bits >> 18) & 0x7F) + 1) * 32, frame = ((bits >> 4) & 0x3FFF) + 1;
					int sampleRate = DtsSampleRates[(h[8] >> 2) & 0x0F];
					return sampleRate > 0 ? (double)length / frame * samples / sampleRate : -1;
				}
				if (h[0] == 0xFF && (h[1] & 0xE0) == 0xE0 && (h[1] & 0x06) != 0) {
					int version = (h[1] >> 3) & 3, layer = (h[1] >> 1) & 3;
					int kbps = MpegAudioRates[version == 3 ? 3 - layer : (layer == 3 ? 3 : 4)][h[2] >> 4 & 0x0F];
					return kbps > 0 ? length * 8.0 / (kbps * 1000) : -1;
				}
				return -1;
			}
		}

		/// <summary>Picture start codes counted over the frame rate of the first sequence header.</summary>
		private static double VideoDuration(FileStream fs) {
			byte[] buf = new byte[65536];
			long pictures = 0, rateAt = -1, pos = 0;
			int n, zeros = 0;
			bool code = false;
			fs.Position = 0;
			while ((n = fs.Read(buf, 0, buf.Length)) > 0) {
				for (int i = 0; i < n; i++) {
					byte b = buf[i];
					if (code && b == 0)
						pictures++;
					else if (code && b == 0xB3 && rateAt < 0)
						rateAt = pos + i + 4;
					code = b == 1 && zeros >= 2;
					zeros = b == 0 ? zeros + 1 : 0;
				}
				pos += n;
			}
			if (rateAt < 0)
				return -1;
			fs.Position = rateAt;
			int rate = fs.ReadByte() & 0x0F;
			return rate > 0 && rate < FrameRates.Length ? pictures / FrameRates[rate] : -1;
		}

		/// <summary>The data chunk's size over the byte rate of the fmt chunk.</summary>
		private static double WavDuration(FileStream fs) {
			BinaryReader r = new BinaryReader(fs);
			int byteRate = 0;
			fs.Position = 12;
			while (fs.Position + 8 <= fs.Length) {
				string id = Encoding.ASCII.GetString(r.ReadBytes(4));
				long size = r.ReadUInt32(), data = fs.Position;
				if (id == "fmt ") {
					fs.Position = data + 8;
					byteRate = r.ReadInt32();
				} else if (id == "data")
					return byteRate > 0 ? Math.Min(size, fs.Length - data) / (double)byteRate : -1;
				fs.Position = data + size + (size & 1);
			}
			return -1;
		}
	}
}
