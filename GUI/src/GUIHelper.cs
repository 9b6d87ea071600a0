/*
 * Static helpers for the Windows Forms front end. They find audio files that match a configured
 * filter, scale and center forms, map a parsed stream's runtime type to a media type, and format
 * frame labels. They also run provider tools, either in process by loading an assembly through
 * reflection or as a separate process that can be started hidden through native functions.
 * CallExternalTool and AbortExtProviderProcess share mi_ExtProcess: it is set while an external
 * tool is being waited on and is cleared after the tool exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;

using Zenrario.AVStreams;

using Configuration;
using StringResources;

namespace GUI
{
	/// <summary>
	/// Helper Methods for GUI stuff.
	/// </summary>
	public class GUIHelper
	{
		/// <summary>
		/// Holds the external tool process only while CallExternalTool waits for it, so
		/// AbortExtProviderProcess has something to kill.
		/// </summary>
		private static Process mi_ExtProcess = null;

		#region Win API 

		/// <summary>
		/// Each native function comes in an ANSI and a Unicode entry point, and StartProcessEx
		/// picks one by platform. A nonzero start result is an error code that the matching
		/// ExplainAPIError function turns into text.
		/// </summary>
		[DllImport("ProcessStarter.dll", CharSet = CharSet.Ansi, EntryPoint="StartProcessHiddenA")]
		private static extern int StartProcessHiddenA(string s_Path, string s_CmdLine, bool b_WaitForExit, out int s32_ProcessID, out int s32_ExitCode);
		[DllImport("ProcessStarter.dll", CharSet = CharSet.Ansi, EntryPoint="ExplainAPIErrorA")]
		private static extern void ExplainAPIErrorA(int s32_ErrorCode, StringBuilder s_Buffer, int s32_BufSize);
		[DllImport("ProcessStarter.dll", CharSet = CharSet.Unicode, EntryPoint="StartProcessHiddenW")]
		private static extern int StartProcessHiddenW(string s_Path, string s_CmdLine, bool b_WaitForExit, out int s32_ProcessID, out int s32_ExitCode);
		[DllImport("ProcessStarter.dll", CharSet = CharSet.Unicode, EntryPoint="ExplainAPIErrorW")]
		private static extern void ExplainAPIErrorW(int s32_ErrorCode, StringBuilder s_Buffer, int s32_BufSize);

		#endregion

		// Returns list of files that matches spec filter and startname
		public static ArrayList AudioMatchList(string path, string filename)
		{
			ArrayList extensionList = new ArrayList();
			string filter = ConfigurationSettings.AppSettings["AudioDialog.Filter"];
			if( filter==null || filter==string.Empty ) return extensionList;
			// The setting must have exactly one bar, with patterns after it; otherwise the result
			// is empty. For example, ".mp2;.ac3" after the bar with filename "movie" searches
			// "*movie.mp2" and then "*movie.ac3".
			if( filter.Split('|').Length!=2 ) return extensionList;
			filter = filter.Split('|')[1];
			foreach( string s in filter.Split(';') )
			{
				try
				{
					// A failed lookup for one pattern, such as a missing path, is swallowed so the
					// other patterns are still searched; overlapping patterns can add the same
					// file twice.
					extensionList.AddRange( Directory.GetFiles(path, "*" + filename + s) );
				}
				catch{}
			}
			return extensionList;
		}

		// Scales a container and all its children based on x and y ratio
		public static void ScaleControl(Control container, Control ctrl, decimal scaleX, decimal scaleY)
		{
			// Recursion scales the children first, passing the same container so only the root
			// gets a new font. Positions and sizes are truncated by the int cast, so a width of 75
			// at scale 1.25 becomes 93.
			foreach( Control c in ctrl.Controls )
				ScaleControl(container, c, scaleX, scaleY);
			if( ctrl==container ) // Root...
				ctrl.Font = new Font(ctrl.Font.FontFamily, ctrl.Font.Size * (float)scaleX, ctrl.Font.Style, ctrl.Font.Unit, ctrl.Font.GdiCharSet, ctrl.Font.GdiVerticalFont);
			ctrl.Location = new Point((int)((decimal)ctrl.Location.X * scaleX), (int)((decimal)ctrl.Location.Y * scaleY));
			ctrl.Size = new Size((int)((decimal)ctrl.Size.Width * scaleX), (int)((decimal)ctrl.Size.Height * (decimal)scaleY));
		}

		public static void CenterDialog(Form form)
		{
			// Uses half the leftover width and height; a 400-wide form in a 1024-wide working area
			// gets x = 312.
			form.Location = new Point((SystemInformation.WorkingArea.Width - form.Size.Width) / 2, (SystemInformation.WorkingArea.Height - form.Size.Height) / 2);
		}

		public static FilterMediaType BasicPacketStream2FilterMediaType(BasicPacketStream bps)
		{
			FilterMediaType mediaType = FilterMediaType.Unknown;
			// Matches on the simple runtime type name, so any type name not listed yields Unknown.
			switch(bps.GetType().Name)
			{
				case "Mpeg12Video":
					// A sequence extension after the first sequence header marks MPEG-2; without
					// it the stream is treated as MPEG-1.
					mediaType = ((Mpeg12Video)bps).Sequence0.sequence_extension_exist?FilterMediaType.MPEG2Video:FilterMediaType.MPEG1Video;
					break;

				case "Mpeg12Audio":
					mediaType = FilterMediaType.MPEGAudio;
					break;
				
				case "AC3Audio":
					mediaType = FilterMediaType.AC3Audio;
					break;
				
				case "DTSAudio":
				case "DTSAudio14":
					mediaType = FilterMediaType.DTSAudio;
					break;
				
				case "PCMAudio":
					mediaType = FilterMediaType.PCMAudio;
					break;
			}
			return mediaType;
		}

		/// <summary>
		/// Calls an external tool defined in config.xml
		/// </summary>
		/// <param name="confRow"></param>
		/// <param name="data"></param>
		/// <param name="xmlParameterFileName"></param>
		/// <returns></returns>
		internal static int CallExternalTool(Configuration.data.ExternalToolProviderData.ConfigurationRow confRow, DataSet data, string xmlParameterFileName)
		{
			// Stays -1 when an external process could not be obtained after starting.
			int toolResult = -1;
			string toolFolder = confRow.ToolType=="encoder"?@"Provider\encode":@"Provider\mux";
			if( confRow.ToolType=="encoder" )
			{
				// Encoder tools are refused with a localized error unless encode mode is on.
				if( !Settings.CurrentSettings.EncodeMode )
				{
					throw new ApplicationException(Resource.CurrentResource["ENCODER_REQUIRED"]);
				}
			}

			if( confRow.IsAssembly ) // Internal provider
			{
				AppDomain codeDomain = AppDomain.CurrentDomain;
				// Adds the tool folder to the probing path so Load can resolve the assembly by
				// name; the class is then created by its configured name.
				codeDomain.AppendPrivatePath(toolFolder);
				Assembly lib = codeDomain.Load(confRow.Executive);
				Object entryLib = lib.CreateInstance(confRow.ClassName);
      
				MethodInfo setOwnerWindowMethod = null;
				if( !confRow.IsSetOwnerWindowMethodNull() )
					setOwnerWindowMethod = entryLib.GetType().GetMethod(confRow.SetOwnerWindowMethod);
				MethodInfo abortMethod = null;
				if( !confRow.IsAbortMethodNull() )
					abortMethod = entryLib.GetType().GetMethod(confRow.AbortMethod);
				MethodInfo getProgressMethod = null;
				if( !confRow.IsGetProgressMethodNull() )
					getProgressMethod = entryLib.GetType().GetMethod(confRow.GetProgressMethod);

				if( setOwnerWindowMethod!=null )
					setOwnerWindowMethod.Invoke(entryLib, new object[]{MainForm.CMMain.globalApplication});
				
				if( abortMethod!=null )
					ThreadControl.Instance.CallbackAbortAction = (ThreadControl.delProviderAbortAction)Delegate.CreateDelegate(typeof(ThreadControl.delProviderAbortAction), entryLib, confRow.AbortMethod);
				
				if( getProgressMethod!=null )
					ThreadControl.Instance.CallbackGetProgress = (ThreadControl.delProviderGetProgress)Delegate.CreateDelegate(typeof(ThreadControl.delProviderGetProgress), entryLib, confRow.GetProgressMethod);

				// A provider missing any of the three optional methods still runs, but an
				// old-provider message is shown first.
				if( setOwnerWindowMethod==null || abortMethod == null || getProgressMethod == null )
					Settings.DisplayOldProviderError(MainForm.CMMain.globalApplication, lib, confRow.Executive, confRow.DisplayName);

				MethodInfo meth = entryLib.GetType().GetMethod(confRow.ActionMethod);
				// The action method gets the whole DataSet, and its return value must be an int.
				toolResult = (int)meth.Invoke(entryLib, new object[]{data});
				codeDomain.ClearPrivatePath();

			}
			else // External app provider
			{
				// build whole path
				string strTool = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), toolFolder), confRow.Executive);

				// write parameter xml
				data.WriteXml(xmlParameterFileName);

				StringBuilder strCmdLine = new StringBuilder();
				if( !confRow.IsActionMethodNull() )
					strCmdLine.Append(confRow.ActionMethod + " ");
				strCmdLine.Append("\"" + xmlParameterFileName + "\"");

				// initiate external process
				bool run_minimized = ((bool)data.Tables[0].Rows[0]["Unattended"]) || (MainForm.CMMain.globalApplication.WindowState == FormWindowState.Minimized);
				mi_ExtProcess = StartProcessEx(strTool, strCmdLine.ToString(), run_minimized);
				if( mi_ExtProcess!=null )
				{
					// Routes abort requests to a kill of this process, then blocks until it exits
					// and keeps its exit code.
					ThreadControl.Instance.CallbackAbortAction = new ThreadControl.delProviderAbortAction(AbortExtProviderProcess);
					mi_ExtProcess.WaitForExit();
					toolResult = mi_ExtProcess.ExitCode;
					mi_ExtProcess = null;
				}
			}

			return toolResult;
		}


		public static void AbortExtProviderProcess()
		{
			if( mi_ExtProcess!=null )
				mi_ExtProcess.Kill();
		}

		// Returns a formatted string that describes the current frame
		public static string FormatFrameTimeAndType(int frame, BasicVideoStream video)
		{
			// A negative frame has no time or type and shows as "---".
			if( frame<0 ) return "---";
			string MpegPictype = "?";
			Picture p = video.GetPicture(frame);
			if( p!=null ) MpegPictype = p.PictureType;
			string format = MpegPictype=="I"?"  ":" ";
			string time = Zenrario.Common.Helper.FramesToTime(frame, video.FramesPerSecond).ToString("HH:mm:ss,fff");
			return time + string.Format("  [{0}]{1}{2}", MpegPictype, format, frame); 
		}


		/// <summary>
		/// This method can optionally hide the external process
		/// </summary>
		/// <param name="s_Path"></param>
		/// <param name="s_CmdLine"></param>
		/// <param name="b_Hidden"></param>
		/// <returns></returns>
		public static Process StartProcessEx(string s_Path, string s_CmdLine, bool b_Hidden)
		{
			// The hidden path starts the process through the native function without waiting for
			// it, then looks it up by id.
			if( b_Hidden )
			{
				// detect Platform, use W version on NT because OS converts A<->W and produce differend args!!!!
				bool isNT = System.Environment.OSVersion.Platform == PlatformID.Win32NT;
				int procId;
				int result;
				int exitCode;
                if(isNT)
					result = StartProcessHiddenW(s_Path, s_CmdLine, false, out procId, out exitCode);
				else
					result = StartProcessHiddenA(s_Path, s_CmdLine, false, out procId, out exitCode);
				// A nonzero result is an error code; its text, read into a 2000-character buffer,
				// is thrown together with the tool path.
				if( result!=0 )
				{
					StringBuilder winmsg = new StringBuilder(2000);
					if(isNT)
						ExplainAPIErrorW(result, winmsg, winmsg.Capacity);
					else
						ExplainAPIErrorA(result, winmsg, winmsg.Capacity);
					throw new Exception(winmsg + "\n" + s_Path);
				}
				try
				{
					// If the process has already exited, the lookup fails and null is returned,
					// which leaves CallExternalTool's result at -1.
					return Process.GetProcessById(procId);
				}
				catch
				{
					// Not running anymore ...
					return null;
				}
			}
			// A visible start goes through Process.Start with the same path and arguments.
			return Process.Start(s_Path, s_CmdLine);
		}
	}
}
