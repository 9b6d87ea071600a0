/*
 * Base class for long-running actions that run away from the UI thread and report back to a
 * hosting control. A subclass implements Run, reports progress through ProgressDescription and
 * PercentageComplete, and ends by calling Return. Return shows any error, turns the outcome into a
 * DialogResult and hands it to the host through Control.Invoke. The host must set HostingControl,
 * ResultDelegateMethod, ActionTextMethod and ActionProgressMethod before Run starts, and can clear
 * KeepRunning to ask for a stop. The helper CreateVideoDelta decodes a frame range to a temporary
 * AVI, runs the configured encoder on it through CallExternalTool, and returns the path of the
 * encoded .mpv file.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Text;


using Zenrario.AVStreams;
using Zenrario.Common;


using GUI.data;

namespace GUI {
	public abstract class ActionObject : IProcessInformation {
		/// <summary>
		/// Starts true. Loops in subclasses poll KeepRunning, and once it has been cleared, Return
		/// reports Abort whatever result it was given.
		/// </summary>
		private bool keepRunning= true;

		/// <summary>
		/// Several subclasses pass null here, so any helper that touches state, such as
		/// CreateVideoDelta, needs a subclass that supplied a controller.
		/// </summary>
		protected StateController state;
		/// <summary>
		/// Return and ProgressDescription dereference this field, so it must be assigned before
		/// either of them is used.
		/// </summary>
		private Control hostingControl;
		private SetDialogResultDelegate resultDelegate;
		private SetActionTextDelegate actionText;
		private SetActionProgressDelegate actionProgress;

		public ActionObject(StateController sc) {
			state= sc;
		}

		public Control HostingControl {
			set {
				hostingControl= value;
			}
		}

		public SetDialogResultDelegate  ResultDelegateMethod {
			set {
				resultDelegate= value;
			}
		}

		public SetActionTextDelegate  ActionTextMethod {
			set {
				actionText= value;
			}
		}

		public SetActionProgressDelegate ActionProgressMethod {
			set {
				actionProgress= value;
			}
		}

		/// <summary>
		/// The result and text delegates run on the UI thread through Control.Invoke, and the
		/// progress delegate runs on the caller's thread.
		/// </summary>
		public delegate void SetDialogResultDelegate(DialogResult result);
		public delegate void SetActionTextDelegate(string text);
		public delegate void SetActionProgressDelegate(decimal complete);

		public abstract void Run();

		/// <summary>
		/// Control.Invoke needs a created control, so this yields the time slice until Created is
		/// true. It returns at once if the control already exists.
		/// </summary>
		private void EnsureParentCreated() {
			while (!hostingControl.Created) {
				Thread.Sleep(0);
			}
		}

		/// <summary>
		/// Example: Return(true, null) after KeepRunning was cleared sends Abort rather than OK.
		/// Any error is shown on the calling thread before the result goes to the host.
		/// </summary>
		protected void Return(bool result, Exception e) {
			if (e != null) {
				if (e is System.IO.IOException || e is System.UnauthorizedAccessException || e is ApplicationException) {
					string s;

					// The ZenrarioException branch is reached only when the exception is also one
					// of the three types tested above.
					if (e is ZenrarioException) {
						s= ((ZenrarioException) e).FormatMessage(StringResources.Resource.CurrentResource.Manager);
					} else {
						s= e.Message;
					}

					MessageBox.Show(s, StringResources.Resource.CurrentResource["ERROR"]);
				} else {
					// Exception types not listed above are shown in the modal ErrorDialog instead
					// of a plain message box.
					ErrorDialog ed= new ErrorDialog(e);
					ed.ShowDialog();
				}
			}

			DialogResult res= result?DialogResult.OK:DialogResult.Cancel;
			if(!KeepRunning) {
				res= DialogResult.Abort;
			}
			EnsureParentCreated();
			// Invoke blocks until the UI thread has run the result delegate.
			hostingControl.Invoke(resultDelegate, new object[]{res});
		}

		public decimal  PercentageComplete {
			set {
				// Calls the progress delegate directly on the caller's thread, with no
				// marshalling, unlike ProgressDescription.
				actionProgress(value);
			}
		}

		public bool  KeepRunning {
			get {
				return keepRunning;
			}

			set {
				keepRunning= value;
			}
		}

		public string  ProgressDescription {
			set {
				EnsureParentCreated();
				// Marshals the text onto the UI thread and waits for it to be applied.
				hostingControl.Invoke(actionText, new object[]{value});
			}
		}

		#region Helper Methoden
		/// <summary>
		/// Encodes frames startFrame to endFrame inclusive, so 10 to 12 writes three frames. The
		/// .avi, .xml and .mpv files share one temporary base name, "X" plus a GUID in TempDir.
		/// </summary>
		protected string CreateVideoDelta(Mpeg12Video videoStream, int startFrame, int endFrame) {
			string partFileName= Path.Combine(Configuration.Settings.CurrentSettings.TempDir, String.Format("X{0}", Guid.NewGuid()));
			Configuration.ConversionType convType= Configuration.Settings.CurrentSettings.TempAVIColorEncoding;
			// Holds the lock on the shared decoder object for the whole decode, so other code that
			// locks it cannot run at the same time.
			lock(state.CurrentDecoder) {
				using (VideoDecoder vd= VideoDecoder.Create(videoStream, convType)) {
					vd.GoToFrame(startFrame);
					AviWriter aw= null;
					try {
						FrameInfoStruct fis= vd.CurrentFrameInfo;
						// One frame buffer holds the luma plane plus two chroma planes.
						byte[] frameData= new byte[fis.size + 2*fis.chroma_size];
						aw= AviWriter.Create(Path.ChangeExtension(partFileName, ".avi"), videoStream.FramesPerSecond, fis.width, fis.height, convType==Configuration.ConversionType.CONVERT_TO_MORE_WIDE_RGB24);
						for (int i= startFrame; i<= endFrame; i++) {
							vd.GetCurrentFrameData(frameData);
							aw.AddFrame(frameData);
							vd.MoveNextFrame();
						}
					} finally {
						if (aw != null) {
							aw.Close();
						}
					}
				}
			}

			// Just to be sure to get the right start data, use GetPrevMpeg12Object to find
			// the Sequence header.
			Sequence sq= (Sequence) videoStream.GetPrevMpeg12Object(typeof(Sequence), videoStream.GetPicture(startFrame));
			// The extended data is loaded here so the sequence fields read below are filled in.
			videoStream.EnsureExtendedData(sq);

			EncodingData data= new EncodingData();
			EncodingData.SourceRow sourceRow= data.Source.NewSourceRow();
			sourceRow.AVIFile= Path.ChangeExtension(partFileName, ".avi");
			sourceRow.ResultMPGFile= Path.ChangeExtension(partFileName, ".mpv");
			sourceRow.IsMpeg2= sq.sequence_extension_exist;
			sourceRow.Width= sq.horizontal_size_value;
			sourceRow.Height= sq.vertical_size_value;
			sourceRow.FrameRate= sq.frame_rate_code;
			sourceRow.AspectRatio= sq.aspect_ratio_information;

			// The setting is taken in kbit/s, so 6000 gives 6,000,000. Otherwise the stream's
			// bit_rate_value, counted in MPEG units of 400 bit/s, is reused.
			if (Configuration.Settings.CurrentSettings.Encode_Bitrate > 0) {
				sourceRow.BitRate= 1000*Configuration.Settings.CurrentSettings.Encode_Bitrate;
			} else {
				sourceRow.BitRate= 400 * sq.bit_rate_value;
			}
    
			if (Configuration.Settings.CurrentSettings.CreateDVDCompliantStream) {
				// Read from the app settings on every call and in the same kilo units. Example: a
				// maximum of 9800 caps 10,000,000 at 9,800,000.
				long maxBitrate= Int64.Parse(System.Configuration.ConfigurationSettings.AppSettings["ComplianceMaxBitrate"]);
				if (sourceRow.BitRate > maxBitrate*1000) {
					sourceRow.BitRate= maxBitrate*1000;
				}
			}

			// vbv_buffer_size counts MPEG units of 16 kbit, which is 2048 bytes each.
			sourceRow.VBVBuffer= sq.vbv_buffer_size_value*2048;

			sourceRow.VideoFormat= sq.VideoFormat;
			sourceRow.IsProgressive= sq.progressive_sequence;

			// Get the Picture Header - if done right, it is just after the Sequence header
			Picture p= (Picture) videoStream.GetNextMpeg12Object(typeof(Picture), sq);
			sourceRow.intra_dc_precision = p.intra_dc_precision;
			sourceRow.IsTopFieldFirst= p.top_field_first;
			// Fields are encoded separately when the picture has a second field.
			sourceRow.encode_fields= p.second_field != null;

			// The quantizer matrices are copied only when present, so otherwise the row's columns
			// stay unset.
			if (sq.intra_quantizer_matrix != null) {
				sourceRow.intra_quantizer_matrix= sq.intra_quantizer_matrix;
			}
			if (sq.non_intra_quantizer_matrix != null) {
				sourceRow.non_intra_quantizer_matrix= sq.non_intra_quantizer_matrix;
			}

			sourceRow.Unattended= false;
			sourceRow.UICulture= Thread.CurrentThread.CurrentUICulture.Name;

			data.Source.AddSourceRow(sourceRow);

			// The .xml path is only written when the provider is an executable rather than an
			// assembly.
			int conversionResult= CallExternalTool(Configuration.Settings.CurrentSettings.UsedEncoderInfo, data,  Path.ChangeExtension(partFileName, ".xml"));

			// Remove everything except the resulting mpv file
			string[] files= Directory.GetFiles(Path.GetDirectoryName(partFileName), Path.GetFileNameWithoutExtension(partFileName)+".*");
			// Deletion runs before the result is checked, so the .avi and .xml are removed even
			// when encoding failed.
			foreach (string fileName in files) {
				if (Path.GetExtension(fileName).ToLower() != ".mpv") {
					File.Delete(fileName);
				}
			}

			// Success needs both exit code 0 and an existing output file.
			if (conversionResult == 0) {
				if (File.Exists(sourceRow.ResultMPGFile)) {
					return(sourceRow.ResultMPGFile);
				} else {
					throw new ApplicationException(StringResources.Resource.CurrentResource.FormatMessage("NO_ENCODER_RESULT", sourceRow.ResultMPGFile));
				}
			} else {
				throw new ApplicationException(StringResources.Resource.CurrentResource["INTERNAL_ENCODER_ERROR"]);
			}
		}

		/// <summary>
		/// An assembly provider is loaded by name through the provider folder added to the private
		/// probe path, and ActionMethod is called on ClassName with the data set. Its return value
		/// is cast to int. An executable provider gets the data set written as XML and is run with
		/// an optional ActionMethod argument and the quoted XML path, and its exit code is
		/// returned.
		/// </summary>
		protected int CallExternalTool(Configuration.data.ExternalToolProviderData.ConfigurationRow confRow, DataSet data , string xmlParameterFileName) {
			int result= -1;

			// Generate the path to the encoder dll
			string providerPath;
			// Any ToolType other than "encoder" resolves to the mux folder.
			if(confRow.ToolType=="encoder") {
				providerPath= @"Provider\encode";
			} else {
				providerPath= @"Provider\mux";
			}

			if (confRow.IsAssembly) {

				AppDomain localDomain= AppDomain.CurrentDomain;
				localDomain.AppendPrivatePath(providerPath);
				Assembly asm= localDomain.Load(confRow.Executive);
				object calledObject= asm.CreateInstance(confRow.ClassName);
				MethodInfo mi= calledObject.GetType().GetMethod(confRow.ActionMethod);
				// Exceptions thrown inside the invoked method arrive wrapped in
				// TargetInvocationException.
				result= (int) mi.Invoke(calledObject, new object[]{data});
				localDomain.ClearPrivatePath();
			} else {
				string completePath= Path.Combine(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), providerPath), confRow.Executive); 

				data.WriteXml(xmlParameterFileName);
				StringBuilder sb= new StringBuilder();
				if (!confRow.IsActionMethodNull()) {
					sb.Append(confRow.ActionMethod+" ");
				}
				// The quotes keep a path containing spaces as a single argument.
				sb.Append("\"" + xmlParameterFileName + "\"");
				Process p= Process.Start(completePath, sb.ToString());
				// Blocks this worker thread until the external process ends.
				p.WaitForExit();
				result= p.ExitCode;
			}

			return(result);
		}
		#endregion
	}
}
