/*
 * Turns a one-row job DataSet into a TMPGEnc project file and runs the encoder on it, visibly or
 * hidden. Encode picks an MPEG-1 or MPEG-2 template and fills it from the row's columns. Along the
 * way it converts aspect codes and reorders quantizer matrices out of zigzag order. It then writes
 * a .tpr file beside the AVI and launches the executable with /encode /close through
 * StartProcessEx, waiting for it to exit. mi_Process holds the encoder only from launch until it
 * exits, and AbortAction can kill it only in that span. SetOwnerWindow should come first, so
 * message boxes and the settings dialog get an owner and a minimized owner can force a hidden
 * start.
 */
using System;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace TMPGEncProvider {
    public class Connector {

    #region DLL-Imports
    /// <summary>
    /// ANSI and Unicode pairs of the same two entry points; StartProcessEx uses the W pair on
    /// Win32NT platforms and the A pair otherwise, and a nonzero return is an error code meant for
    /// ExplainAPIError.
    /// </summary>
    [DllImport("ProcessStarter.dll", 
       CharSet = CharSet.Ansi, 
       SetLastError = false, 
       ExactSpelling = false, 
       EntryPoint = "StartProcessHiddenA")]
    private static extern int StartProcessHiddenA(string s_Path, string s_CmdLine, bool b_WaitForExit, out int s32_ProcessID, out int s32_ExitCode);

    /// <summary>
    /// Writes a readable message for the error code into the caller's StringBuilder, limited to
    /// s32_BufSize characters.
    /// </summary>
    [DllImport("ProcessStarter.dll", 
       CharSet = CharSet.Ansi, 
       SetLastError = false, 
       ExactSpelling = false, 
       EntryPoint = "ExplainAPIErrorA")]
    private static extern void ExplainAPIErrorA(int s32_ErrorCode, System.Text.StringBuilder s_Buffer, int s32_BufSize);

    [DllImport("ProcessStarter.dll", 
       CharSet = CharSet.Unicode, 
       SetLastError = false, 
       ExactSpelling = false, 
       EntryPoint = "StartProcessHiddenW")]
    private static extern int StartProcessHiddenW(string s_Path, string s_CmdLine, bool b_WaitForExit, out int s32_ProcessID, out int s32_ExitCode);

    [DllImport("ProcessStarter.dll", 
       CharSet = CharSet.Unicode, 
       SetLastError = false, 
       ExactSpelling = false, 
       EntryPoint = "ExplainAPIErrorW")]
    private static extern void ExplainAPIErrorW(int s32_ErrorCode, System.Text.StringBuilder s_Buffer, int s32_BufSize);
    #endregion

    #region Private Fields
    /// <summary>
    /// MPEG-1 pel aspect ratio values indexed by the 4-bit aspect code, so valid indexes are 0 to
    /// 15.
    /// </summary>
    private static decimal[] Mpeg1RatioData = new decimal[] {1.0m, 1.0m, 0.6735m, 0.7031m, 0.7615m, 0.8055m, 0.8437m, 0.8935m, 0.9157m, 0.9815m, 1.0255m, 1.0695m, 1.095m, 1.1575m, 1.2051m, 1m};
    /// <summary>
    /// Entry [row, col] is the zigzag scan position of the 8x8 coefficient at that row and column;
    /// Encode indexes it as [j, i], which transposes the result.
    /// </summary>
    private static byte[,] zickZackMatrix = {
                                  { 0, 1, 5, 6,14,15,27,28},
                                  { 2, 4, 7,13,16,26,29,42},
                                  { 3, 8,12,17,25,30,41,43},
                                  { 9,11,18,24,31,40,44,53},
                                  {10,19,23,32,39,45,52,54},
                                  {20,22,33,38,46,51,55,60},
                                  {21,34,37,47,50,56,59,61},
                                  {35,36,48,49,57,58,62,63}};
    #endregion
    /// <summary>
    /// Used as owner for message boxes and the settings dialog, and its minimized state forces a
    /// hidden encoder start.
    /// </summary>
    private Form mi_OwnerForm;
    private Process mi_Process;

    public Connector() {
    }

    /// <summary>
    /// kill the application if one is running
    /// </summary>
    public void AbortAction() {
      // Non-null only while Encode is waiting for the encoder.
      if (mi_Process != null) {
        mi_Process.Kill();
      }
    }

    /// <summary>
    /// returns the progress of the encoding (not available, always 0)
    /// </summary>
    /// <returns></returns>
    public int GetProgress() {
      return 0;
    }

    /// <summary>
    /// the owning window is required to give correct message boxes
    /// </summary>
    /// <param name="i_Owner">the owning form</param>
    public void SetOwnerWindow(Form i_Owner) {
      mi_OwnerForm = i_Owner;
    }

    /// <summary>
    /// starts the encoder for a given job
    /// </summary>
    /// <param name="data">the job as dataset</param>
    /// <returns>0 if the encoding succeeded</returns>
    public int Encode(DataSet data) {
      DataRow row = null;
      try {
        // Only the first row of the first table is read; if it is missing, the throw leaves row
        // null, so Encode returns -1 without a message box.
        row = data.Tables[0].Rows[0];
        TMPGEncProjectFileCreator templateFile;
        // IsMpeg2 picks the template and also decides how each aspect setting and the encode mode
        // are written below.
        if ((bool)row["IsMpeg2"]) {
          templateFile = new TMPGEncProjectFileCreator(Settings.TMPGEnc_Mpeg2Template);
        } else {
          templateFile = new TMPGEncProjectFileCreator(Settings.TMPGEnc_Mpeg1Template);
        }

        templateFile.SetParameter("Job.MPEG.Video.Width", row["Width"]);
        templateFile.SetParameter("Job.MPEG.Video.Height", row["Height"]);
        templateFile.SetParameter("Job.MPEG.Video.FrameRate", row["FrameRate"]);
        if ((bool)row["IsMpeg2"]) {
          templateFile.SetParameter("Job.MPEG.Video.AspectRatio", row["AspectRatio"]);
        } else { // this is for MPEG1 - this means we have to correct the result
          // Codes 0 and 1, and any ratio outside all three windows, stay at 1.
          byte val = 1;
          if ((short)row["AspectRatio"] > 1) {
            // Scales the pixel aspect code by Height/Width to test the display shape against fixed
            // windows. Example: 352x288 with code 8 gives 288 * 0.9157 / 352 = 0.7492, which is 4:3.
            // An AspectRatio above 15 is outside the table, which throws and makes Encode return -1.
            decimal point = ((short)row["Height"]) * Mpeg1RatioData[(short)row["AspectRatio"]] / (short)row["Width"];
            if (0.745m < point && point < 0.755m) {
              val = (byte)((short)row["VideoFormat"] == 2 ? 12 : 8); // 4:3 in NTSC numbering : 4:3 in PAL numbering
            }
            if (0.5575m < point && point < 0.5675m) {
              val = (byte)((short)row["VideoFormat"] == 2 ? 6 : 3); // 16:9 in NTSC numbering : 16:9 in PAL numbering
            }
            // This third window also gives 1, the same as the default.
            if (0.4475m < point && point < 0.4575m) {
              val = 1;
            }
          }
          // For MPEG-1 the computed code is written, not the row's own AspectRatio.
          templateFile.SetParameter("Job.MPEG.Video.AspectRatio", val);
        }
        templateFile.SetParameter("Job.MPEG.Video.CBR_BitRate", row["BitRate"]);
        templateFile.SetParameter("Job.MPEG.Video.VBVBufferSize", row["VBVBuffer"]);
        templateFile.SetParameter("Job.MPEG.Video.VideoFormat", row["VideoFormat"]);
        if ((bool)row["IsMpeg2"]) {
          string encodeMode = "MPEGVideoEncoder_VideoEncodeMode_Progressive";
          if (!(bool)row["IsProgressive"]) {
            encodeMode= "MPEGVideoEncoder_VideoEncodeMode_Interlace";
          }
          templateFile.SetParameter("Job.MPEG.Video.VideoEncodeMode", encodeMode);
        }

        if ((bool)row["IsMpeg2"]) {
          // MPEG-2 codes are shifted by 11, so code 3 becomes 14, while code 1 would give 12 and
          // is put back to 1.
          byte asp = (byte)((short)row["AspectRatio"] + 11);
          if (asp == 12) asp = 1;
          templateFile.SetParameter("Video.AspectRatio", asp);
        } else { // this is for MPEG1 - this means we have to correct the result
          // Repeats the MPEG-1 calculation above, so both aspect keys get the same value for
          // MPEG-1. For MPEG-2 they differ: the raw code versus the shifted one.
          byte val = 1;
          if ((short)row["AspectRatio"] > 1) {
            decimal point = ((short)row["Height"]) * Mpeg1RatioData[(short)row["AspectRatio"]] / (short)row["Width"];
            if (0.745m < point && point < 0.755m) {
              val = (byte)((short)row["VideoFormat"] == 2 ? 12 : 8); // 4:3 in NTSC numbering : 4:3 in PAL numbering
            }
            if (0.5575m < point && point < 0.5675m) {
              val = (byte)((short)row["VideoFormat"] == 2 ? 6 : 3); // 16:9 in NTSC numbering : 16:9 in PAL numbering
            }
            if (0.4475m < point && point < 0.4575m) {
              val = 1;
            }
          }
          templateFile.SetParameter("Video.AspectRatio", val);
        }
        // The template wants an interlace flag, so IsProgressive is inverted.
        templateFile.SetParameter("Video.InterlaceImage", !((bool)row["IsProgressive"]));
        templateFile.SetParameter("Job.MPEG.Video.DC_prec", row["intra_dc_precision"]);
        templateFile.SetParameter("Video.TopFieldFirst", row["IsTopFieldFirst"]);
        templateFile.SetParameter("Video.SourceFileName", row["AVIFile"]);

        // convert matrices from zickzack pattern to normal one
        if (!row.IsNull("intra_quantizer_matrix")) {
          // The source array is in zigzag order and must hold at least 64 bytes, or the index
          // throws and Encode returns -1. Example: i=0, j=1 reads zickZackMatrix[1,0]=2, so
          // newOrder[1] = source[2].
          byte[] newOrder = new byte[64];
          for(int i=0; i<8; i++) {
            for(int j=0; j<8; j++) {
              newOrder[i * 8 + j] = ((byte[])row["intra_quantizer_matrix"])[zickZackMatrix[j, i]];
            }
          }
          templateFile.SetParameter("Job.MPEG.Video.QuantizeMatrix_Intra", newOrder);
        }
        if (!row.IsNull("non_intra_quantizer_matrix")) {
          byte[] newOrder = new byte[64];
          for(int i=0; i<8; i++) {
            for(int j=0; j<8; j++) {
              newOrder[i * 8 + j] = ((byte[])row["non_intra_quantizer_matrix"])[zickZackMatrix[j, i]];
            }
          }
          templateFile.SetParameter("Job.MPEG.Video.QuantizeMatrix_NonIntra", newOrder);
        }
        templateFile.SetParameter("Job.OutputFileName", row["ResultMPGFile"]);

        // The same .tpr path is rebuilt for the command line below, so both must use the same
        // extension.
        templateFile.Write(Path.ChangeExtension((string)row["AVIFile"], ".tpr"));

        string parameter = String.Format("\"{0}\" /encode /close", 
                                         Path.ChangeExtension((string)row["AVIFile"], ".tpr"));
        // Any one of these hides the encoder: the global silent setting, an unattended job, or a
        // minimized owner window.
        bool hidden = Settings.SilentMode || (bool)row["Unattended"] 
                                          || ((mi_OwnerForm != null) && (mi_OwnerForm.WindowState == FormWindowState.Minimized));
        // A null result leaves exitCode at 0, so Encode reports success without waiting.
        mi_Process = StartProcessEx(Settings.TMPGEncExe, parameter, hidden);
        int exitCode = 0;
        if (mi_Process != null) {
          // Blocks the caller until the encoder closes, which /close in the parameters asks it to
          // do after encoding.
          mi_Process.WaitForExit();
          exitCode = mi_Process.ExitCode;
          // Cleared after exit so a later AbortAction does nothing.
          mi_Process = null;
        }
        // An encoder that exits with an error code has failed.
        return exitCode == 0 ? 0 : -1;
      } catch (Exception e) {
        // The message is only shown when the row was read and the job is not unattended; -1 is
        // returned either way.
        if ((row != null) && (!((bool)row["Unattended"]))) {
          MessageBox.Show(mi_OwnerForm, e.Message, "TMPGEncProvider");
        }
        return -1;
      }
    }

    /// <summary>
    /// opens the configuration dialog
    /// </summary>
    public void Config() {
      // Settings serves both as the dialog shown here and as the holder of the static values that
      // Encode reads.
      Settings config = new Settings();
      config.ShowDialog(mi_OwnerForm);
    }

    /// <summary>
    /// starts an application and is able to start it hidden
    /// </summary>
    /// <param name="s_Path">executable</param>
    /// <param name="s_CmdLine">command line arguments</param>
    /// <param name="b_Hidden">start the applications hidden?</param>
    /// <returns></returns>
    public static Process StartProcessEx(string s_Path, string s_CmdLine, bool b_Hidden) {
      if (!b_Hidden) {
        // The visible path uses the ordinary Process.Start with the arguments string.
        return Process.Start(s_Path, s_CmdLine);
      } else {
        int pid;
        int retVal;
        int exitCode;
        bool winNT = Environment.OSVersion.Platform==PlatformID.Win32NT;
        if (winNT) {
          // Passes false for waiting, so the call returns right after launch; Encode waits through
          // the Process object, and this exitCode is not used.
          retVal = StartProcessHiddenW(s_Path, s_CmdLine, false, out pid, out exitCode);
        } else {
          retVal = StartProcessHiddenA(s_Path, s_CmdLine, false, out pid, out exitCode);
        }
        if (retVal!=0) {
          System.Text.StringBuilder s_Buf = new System.Text.StringBuilder(2000);
          if (winNT) {
            ExplainAPIErrorW(retVal, s_Buf, s_Buf.Capacity);
          } else {
            ExplainAPIErrorA(retVal, s_Buf, s_Buf.Capacity);
          }
          // The explanation plus the executable path becomes the exception message, which Encode's
          // catch shows to the user.
          throw new Exception(s_Buf + "\n" + s_Path);
        }
        try {
          // Turns the native process id into a Process object; GetProcessById throws if no process
          // has that id, for example after a very fast exit, and null is returned then.
          return Process.GetProcessById(pid);
        } catch {
          return null;
        }
      }
    }

  }
}
