/*
 * Prepares a single video segment for re-encoding by an external encoder tool. AddFrames records
 * where the segment lies in an MPEG-1/2 stream. It clones the stream objects from a sequence
 * header up to the next GOP into an index container, under a unique temporary base name. Encode
 * turns that index into an index file and an AviSynth script that trims to the requested frames.
 * It then passes the sequence and picture parameters to the external tool, deletes the side files
 * and returns the path of the encoded .mpv file. Encode always clears the stored name, so the next
 * segment needs a fresh AddFrames call.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Drawing.Imaging;
using Configuration;
using Zenrario.AVStreams;
using Zenrario.Common;
using Zenrario.Algorithms;
using StringResources;

namespace GUI
{
	public class AviSynthEncoder : IVideoEncoder
	{
		/// <summary>
		/// Base path for every temporary file of the current segment; empty means no segment is
		/// pending.
		/// </summary>
		private string destFile = string.Empty;
		private Sequence startSequence;
		private Picture startPicture;
		private string sourceFile;
		private IndexContainer ic;
        private int _startFrame;
        private int _endFrame;
        /// <summary>
        /// Amount subtracted from absolute frame numbers to get frame numbers inside the written
        /// index; -1 until the first picture is seen.
        /// </summary>
        private int frameOffset=-1;
		public AviSynthEncoder()
		{
		}

		#region IVideoEncoder Members

		/// <summary>
		/// Only one segment is accepted until Encode has run.
		/// </summary>
		public bool CanAddFrame(BasicVideoStream bas, int startFrame)
		{
			return !HasFrames;
		}

		public bool HasFrames {
			get {
				return destFile != string.Empty;
			}
		}

		public void AddFrames(BasicVideoStream bas, int startFrame, int endFrame, Zenrario.AVStreams.IProcessInformation pi)
		{
			Mpeg12Video mv = (Mpeg12Video)bas;
			if (HasFrames) throw new ApplicationException("Multiple AddFrames() Call");
			// The GUID makes the base name unique, so segments cannot overwrite each other's .d2v,
			// .avs, .xml or .mpv files.
			destFile = Path.Combine(Settings.CurrentSettings.TempDir, string.Format("Z{0}",Guid.NewGuid()));
			this.sourceFile = bas.StreamName;
			ic = new IndexContainer();
			startPicture = mv.GetPictureSecure(startFrame);
			startSequence = (Sequence)mv.GetPrevMpeg12Object(typeof(Sequence),startPicture);
			Mpeg12Object endObj = mv.GetNextMpeg12Object(typeof(GOP), startPicture);
			if (endObj == null) endObj = mv.GetNextMpeg12Object(typeof(SequenceEnd),startPicture);
			// Starts one sequence header further back than the one before the start picture, when
			// such a header exists, so the index covers more than just the target GOP.
			Mpeg12Object currentObj = mv.GetPrevMpeg12Object(typeof(Sequence),startSequence);
			if (currentObj == null) currentObj = startSequence;
			frameOffset = -1;
			// Walks every object up to, but not including, the next GOP or sequence end after the
			// start picture.
			while (currentObj != endObj) {
				// For example, a first picture with absolute number 120 and temporal reference 2
				// gives an offset of 118.
				if (frameOffset == -1 && currentObj is Picture) frameOffset = ((Picture)currentObj).abs_picture_number - ((Picture)currentObj).temporal_reference;
				ic.IndexList.Add(currentObj.Clone());
				currentObj = mv.GetNextMpeg12Object(null,currentObj);
			}
            _startFrame = startFrame;
			_endFrame = endFrame;
		}

		public string Encode()
		{
			try {
				if (HasFrames) {
					ic.IndexList.CreatePictureDecoderOrder();
					using (d2vBaseWriter w = d2vBaseWriter.CreateWriter(Path.ChangeExtension(destFile,".d2v"),Settings.CurrentSettings.D2VFileType)) {
						w.WriteContent(ic,sourceFile);
					}
					using (StreamWriter writer = new StreamWriter(Path.ChangeExtension(destFile,".avs"))) {
						writer.WriteLine("LoadPlugin(\"{0}\")",Settings.CurrentSettings.DGDecodePath);
						writer.WriteLine("MPEG2Source(\"{0}\")",Path.ChangeExtension(destFile,".d2v"));
						// With offset 118, stream frames 130 to 140 become Trim(12,22) in the
						// script.
						writer.WriteLine("Trim({0},{1})",_startFrame-this.frameOffset,_endFrame-this.frameOffset);
						writer.WriteLine("ConvertToYV12()");
					}

					GUI.data.EncodingData ds = new GUI.data.EncodingData();
					GUI.data.EncodingData.SourceRow sr;
					sr = ds.Source.NewSourceRow();
					sr.AVIFile = Path.ChangeExtension(destFile,".avs");
					sr.ResultMPGFile = Path.ChangeExtension(destFile,".mpv");
					sr.IsMpeg2 = startSequence.sequence_extension_exist;
					sr.Width = startSequence.horizontal_size_value;
					sr.Height = startSequence.vertical_size_value;
					sr.FrameRate = startSequence.frame_rate_code;
					sr.AspectRatio = startSequence.aspect_ratio_information;
					if (Settings.CurrentSettings.Encode_Bitrate >0)
					{
						// The setting is in kbit/s, so 5000 becomes 5,000,000 bit/s.
						sr.BitRate = 1000*Settings.CurrentSettings.Encode_Bitrate; //BPS! NOT Kbps!
					}
					else
					{
						// The MPEG bit_rate field counts units of 400 bit/s, so a value of 15000
						// gives 6,000,000 bit/s.
						sr.BitRate = 400*startSequence.bit_rate_value;
					}
					if (Settings.CurrentSettings.CreateDVDCompliantStream) 
					{
						// The configured cap is in kbit/s; a cap of 9800 limits the rate to
						// 9,800,000.
						long MaxBitrate = long.Parse(System.Configuration.ConfigurationSettings.AppSettings["ComplianceMaxBitrate"]);
						if (sr.BitRate > (MaxBitrate*1000)) //in kbps!
						{
							sr.BitRate = MaxBitrate*1000;
						}
					}
					// The MPEG vbv_buffer_size field counts 16-kbit units, which are 2048 bytes
					// each.
					sr.VBVBuffer = startSequence.vbv_buffer_size_value*2048;
					sr.VideoFormat = startSequence.VideoFormat;
					sr.IsProgressive = startSequence.progressive_sequence;
					sr.intra_dc_precision = startPicture.intra_dc_precision;
					sr.IsTopFieldFirst =  startPicture.top_field_first;
					sr.encode_fields = startPicture.second_field != null;
					if (startSequence.intra_quantizer_matrix != null) sr.intra_quantizer_matrix = startSequence.intra_quantizer_matrix;
					if (startSequence.non_intra_quantizer_matrix != null) sr.non_intra_quantizer_matrix = startSequence.non_intra_quantizer_matrix;
					sr.Unattended = false;
					sr.UICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
					ds.Source.AddSourceRow(sr);
					if (Settings.CurrentSettings.UsedEncoderInfo == null) 
					{
						throw new ApplicationException(Resource.CurrentResource["ENCODER_REQUIRED"]);
					}
					int i = GUIHelper.CallExternalTool(Settings.CurrentSettings.UsedEncoderInfo,ds, Path.ChangeExtension(destFile,".xml"));
					try {
						// Removes all files with the segment's base name except the encoded .mpv;
						// deletion errors are ignored.
						string[] files = Directory.GetFiles(Path.GetDirectoryName(destFile),Path.GetFileNameWithoutExtension(destFile)+".*");
						foreach (string fileToDel in files) {
							if (Path.GetExtension(fileToDel).ToLower() != ".mpv") File.Delete(fileToDel);
						}
					} catch {
					}
					// Success needs a zero exit code from the tool and an existing, non-empty
					// result file.
					if (i == 0) {
						if (File.Exists(sr.ResultMPGFile)) {
							FileInfo fi = new FileInfo(sr.ResultMPGFile);
							if (fi.Length > 0) return sr.ResultMPGFile;
						}
						throw new ApplicationException(Resource.CurrentResource.FormatMessage("NO_ENCODER_RESULT",sr.ResultMPGFile));
					} else throw new ApplicationException(Resource.CurrentResource["INTERNAL_ENCODER_ERROR"]);
				} else return string.Empty;
			}
			finally {
				// Runs on success and on every exception, so HasFrames becomes false again.
				destFile = string.Empty;
			}
		}

		#endregion
	}
}
