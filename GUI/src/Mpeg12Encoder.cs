/*
 * Gathers decoded frame ranges from an MPEG-1/2 stream into one temporary AVI file. It then passes
 * that file to an external encoder, together with settings copied from the first frame's sequence
 * and picture headers. AddFrames opens the AVI on its first call and records those reference
 * headers. CanAddFrame lets a caller test whether a further range still matches them. Encode
 * closes the writer, builds the encoder job, runs the tool, removes the temporary files apart from
 * the .mpv result, and clears the writer so HasFrames turns false again.
 */
using System;
using System.IO;

using System.Configuration;
using System.Threading;

using Zenrario.AVStreams;
using Core = Zenrario.AVStreams;
using Configuration;
using StringResources;
using GUI.data;

namespace GUI
{
	public class Mpeg12Encoder : IVideoEncoder
	{
		/// <summary>
		/// Non-null once any range has been added; OpenAVI sets it and Encode's finally block
		/// clears it.
		/// </summary>
		AviWriter aw;
		Sequence startSequence;
		Picture startPicture;
		/// <summary>
		/// Extensionless temporary path; the .avi, .xml and .mpv names all derive from it, and
		/// cleanup matches this name with any extension.
		/// </summary>
		string destFile;

		public Mpeg12Encoder()
		{
		}

		void OpenAVI( Mpeg12Video videoStream, int startFrame )
		{
			destFile = Path.Combine( Settings.CurrentSettings.TempDir, 
				string.Format( "X{0}", Guid.NewGuid() ) );

			ConversionType ct = Settings.CurrentSettings.TempAVIColorEncoding;
			startPicture = videoStream.GetPictureSecure (startFrame);
			// This sequence header and the start picture become the reference that CanAddFrame
			// compares against and that Encode copies into the job.
			startSequence = (Sequence) videoStream.GetPrevMpeg12Object(typeof(Sequence), startPicture);

			videoStream.EnsureExtendedData(startSequence);

			// This decoder only reads the frame size for the AVI header; the writer's YV12 flag
			// follows the configured conversion type.
			using (VideoDecoder vd = VideoDecoder.Create(videoStream,ct))
			{
				vd.GoToFrame(startFrame);
				FrameInfoStruct fi = vd.CurrentFrameInfo;

				aw = AviWriter.Create( Path.ChangeExtension(destFile,".avi"),
					videoStream.FramesPerSecond, fi.width, fi.height, ct==ConversionType.YV12);
			}
		}

		#region IVideoEncoder implementation

		public bool CanAddFrame(BasicVideoStream bas, int startFrame)
		{
			// With nothing written yet there are no reference headers, so any range is accepted.
			if (!this.HasFrames)
				return true;

			Mpeg12Video videoStream = (Mpeg12Video) bas;
			Picture pic = videoStream.GetPictureSecure(startFrame);
			Sequence seq = (Sequence) videoStream.GetPrevMpeg12Object(typeof(Sequence),pic);
			bool retVal = true;

			// The checks are ANDed, so a single differing field rejects the range.
			retVal &= startSequence.horizontal_size_value == seq.horizontal_size_value;
			retVal &= startSequence.vertical_size_value == seq.vertical_size_value;
			retVal &= startSequence.aspect_ratio_information == seq.aspect_ratio_information;
			retVal &= startSequence.frame_rate_code == seq.frame_rate_code;
			retVal &= startSequence.vbv_buffer_size_value == seq.vbv_buffer_size_value;
			retVal &= startPicture.top_field_first == pic.top_field_first;
			retVal &= startPicture.picture_structure == pic.picture_structure;

			return retVal;
		}


		public void AddFrames(BasicVideoStream bas, int startFrame, int endFrame, IProcessInformation pi)
		{
			if ( aw == null )
				OpenAVI( (Mpeg12Video) bas, startFrame);

			ConversionType ct = Settings.CurrentSettings.TempAVIColorEncoding;

			using (VideoDecoder vd = VideoDecoder.Create( bas, ct ) )
			{
				vd.GoToFrame( startFrame );

				FrameInfoStruct fi = vd.CurrentFrameInfo;
				// Holds one frame of size plus two chroma_size bytes; for example, size 414720 and
				// chroma_size 103680 give 622080 bytes.
				byte[] dest = new Byte[fi.size + 2 * fi.chroma_size];
				int last = 0;
				pi.PercentageComplete = 0;

				for ( int pos = startFrame; pos <= endFrame; ++pos)
				{
					// A false result stops the copy early, and the frames already written stay in
					// the AVI.
					if ( !BasicPacketStream.ManageLoop() )
						return;

					if ( endFrame - startFrame > 20)
					{
						// For startFrame 0, endFrame 200 and pos 50, this gives 5000/200 = 25;
						// progress is reported only when the integer percent changes, and only for
						// ranges over 20 frames.
						int tmp = (100*(pos-startFrame))/(endFrame-startFrame);
						if (tmp != last)
						{
							last = tmp;
							pi.PercentageComplete = last;
						}
					}

					// The frame is read before advancing, so the first frame written is startFrame
					// itself.
					vd.GetCurrentFrameData( dest );
					aw.AddFrame(dest);
					vd.MoveNextFrame();
				}
			}
		}

		public bool HasFrames
		{
			get { return aw != null; }
		}
			
		public string Encode()
		{
			if ( this.HasFrames )
			{
				try
				{
					aw.Close();

					EncodingData ws = new EncodingData();

					EncodingData.SourceRow sr = ws.Source.NewSourceRow();

					sr.AVIFile = Path.ChangeExtension(destFile,".avi");
					sr.ResultMPGFile = Path.ChangeExtension(destFile,".mpv");

					sr.IsMpeg2 = startSequence.sequence_extension_exist;
					sr.Width = startSequence.horizontal_size_value;
					sr.Height = startSequence.vertical_size_value;
					sr.FrameRate = startSequence.frame_rate_code;
					sr.AspectRatio = startSequence.aspect_ratio_information;
					if ( Settings.CurrentSettings.Encode_Bitrate > 0 )
					{
						// The setting is multiplied by 1000; otherwise the header's bit_rate_value
						// is scaled by 400, so 15000 becomes 6000000.
						sr.BitRate = 1000 * Settings.CurrentSettings.Encode_Bitrate;
					}
					else
					{
						sr.BitRate = 400 * startSequence.bit_rate_value;
					}
					
					if ( Settings.CurrentSettings.CreateDVDCompliantStream )
					{
						long	dvdMaxBitRate = long.Parse(ConfigurationSettings.AppSettings ["ComplianceMaxBitrate"]);

						// The configured cap is scaled by 1000 in the same way and only ever
						// lowers the rate.
						if (sr.BitRate > dvdMaxBitRate * 1000)
						{
							sr.BitRate = dvdMaxBitRate * 1000;
						}
					}

					// For example, a vbv_buffer_size_value of 112 becomes 229376.
					sr.VBVBuffer = startSequence.vbv_buffer_size_value * 2048;
					sr.VideoFormat = startSequence.VideoFormat; 
					sr.IsProgressive = startSequence.progressive_sequence;
					sr.intra_dc_precision = startPicture.intra_dc_precision;
					sr.IsTopFieldFirst = startPicture.top_field_first;
					// True when the start picture has a second field.
					sr.encode_fields = startPicture.second_field != null;
					if ( startSequence.intra_quantizer_matrix != null )
						sr.intra_quantizer_matrix = startSequence.intra_quantizer_matrix;
					if ( startSequence.non_intra_quantizer_matrix != null)
						sr.non_intra_quantizer_matrix = startSequence.non_intra_quantizer_matrix;

					sr.Unattended = false;
					sr.UICulture = Thread.CurrentThread.CurrentUICulture.Name;
                    
					ws.Source.AddSourceRow(sr);
                    
					if ( Settings.CurrentSettings.UsedEncoderInfo == null )
						throw new ApplicationException(Resource.CurrentResource["ENCODER_REQUIRED"]);
	
					int retVal = GUIHelper.CallExternalTool( Settings.CurrentSettings.UsedEncoderInfo, ws,
						Path.ChangeExtension(destFile,".xml") );

					// clean up all temporary files except the result
					string[] files = Directory.GetFiles( 
						Path.GetDirectoryName( destFile ),
						Path.GetFileNameWithoutExtension(destFile) + ".*");

					// Cleanup runs before retVal is checked, so the AVI and XML are deleted even
					// when the tool fails.
					foreach( string fil in files )
					{
						if ( Path.GetExtension(fil).ToLower() != ".mpv" )
							File.Delete(fil);
					}

					if ( retVal != 0 )
						throw new ApplicationException(Resource.CurrentResource["INTERNAL_ENCODER_ERROR"]);

					if ( File.Exists( sr.ResultMPGFile ) )
					{
						FileInfo fi = new FileInfo (sr.ResultMPGFile);
						if ( fi.Length > 0 )
							return sr.ResultMPGFile;
					}

					throw new ApplicationException( 
						Resource.CurrentResource.FormatMessage( "NO_ENCODER_RESULT",sr.ResultMPGFile) );

				}
				finally
				{
					// Runs even on exceptions, so the next AddFrames opens a new AVI under a new
					// temporary name.
					aw = null;
				}
			}
			else
			{
				// Returns an empty string when no frames were added.
				return string.Empty;
			}
		}
		#endregion
	}
}
