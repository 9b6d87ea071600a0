/*
 * Builds a command line for the QuEnc executable from the first row of the DataSet's first table
 * and the static Settings values, runs it, blocks until it exits and maps its exit code to 0 or
 * -1. The input is the script path returned by AviSynthWriter.WriteScript. When the row carries
 * custom quantiser matrices they are written to an .xcm file beside the AVI file. AbortAction
 * kills the running process. SetOwnerWindow supplies the window for error messages and for the
 * minimized check that forces silent mode.
 */
using System;
using System.Data;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Diagnostics;

namespace QuEncProvider
{
	/// <summary>
	/// Runs the QuEnc encoder for an encoding job
	/// </summary>
	public class Connector
	{
		/// <summary>
		/// Indexed by the row's AspectRatio code, so codes above 15 throw, and Encode's catch then
		/// returns -1.
		/// </summary>
		private static decimal[] Mpeg1RatioData = { 1.0M, 1.0M, 0.6735M, 0.7031M, 0.7615M, 0.8055M, 0.8437M, 0.8935M, 0.9157M, 0.9815M, 
												  1.0255M, 1.0695M, 1.0950M, 1.1575M, 1.2051M, 1.0000M };
		
		//standard matrix
		private static byte[] stdIntraMatrix = 
		{
			 8, 16, 19, 22, 26, 27, 29, 34,
			16, 16, 22, 24, 27, 29, 34, 37,
			19, 22, 26, 27, 29, 34, 34, 38,
			22, 22, 26, 27, 29, 34, 37, 40,
			22, 26, 27, 29, 32, 35, 40, 48,
			26, 27, 29, 32, 35, 40, 48, 58,
			26, 27, 29, 34, 38, 46, 56, 69,
			27, 29, 35, 38, 46, 56, 69, 83  
		};
			
		private static byte[] stdNonIntraMatrix =	
		{
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16,
			16, 16, 16, 16, 16, 16, 16, 16
		};
		
		/// <summary>
		/// Maps row x, column y to a source index; Encode reads it as [x,y] with y in the outer
		/// loop, so the first output bytes come from source indices 0, 2, 3, 9.
		/// </summary>
		static byte[,] zickZackMatrix =	
		{
			{0, 1, 5, 6, 14, 15, 27, 28},
			{2, 4, 7, 13, 16, 26, 29, 42},
			{3, 8, 12, 17, 25, 30, 41, 43},
			{9, 11, 18, 24, 31, 40, 44, 53},
			{10, 19, 23, 32, 39, 45, 52, 54},
			{20, 22, 33, 38, 46, 51, 55, 60},
			{21, 34, 37, 47, 50, 56, 59, 61},
			{35, 36, 48, 49, 57, 58, 62, 63}
		};
		
		
		private Form mi_OwnerForm;		//Owner window for message boxes
		/// <summary>
		/// Set only while Encode waits, so AbortAction kills a running encode and otherwise does
		/// nothing.
		/// </summary>
		private Process mi_Process;		//The QuEnc process

		public Connector()
		{
		}

		public void AbortAction()
		{
			if (mi_Process != null)
				mi_Process.Kill();
		}
		
		/// <summary>
		/// Always 0; no progress is read from the process.
		/// </summary>
		public int GetProgress()
		{
			return 0;
		}
		
		public void SetOwnerWindow(Form i_Owner)
		{
			mi_OwnerForm = i_Owner;
		}

		/// <summary>
		/// Returns 0 on a zero exit code, otherwise -1, including after any exception.
		/// </summary>
		public int Encode(DataSet data)
		{
			DataRow dataRow = null;

			try
			{
				dataRow = data.Tables[0].Rows[0];

				AviSynthWriter aviSynthWriter = new AviSynthWriter();

				StringBuilder cmd = new StringBuilder();
				cmd.AppendFormat("-i \"{0}\" ", aviSynthWriter.WriteScript(data));

				cmd.AppendFormat("-o \"{0}\" ", dataRow["ResultMPGFile"]); 
				// Converts to the thousands the option takes, e.g. 6000000 becomes 6000; the
				// column must hold a long or the cast throws.
				cmd.AppendFormat("-b {0} ", (long)dataRow["BitRate"]/1000);
                cmd.AppendFormat("-maxbitrate {0} ", (long)dataRow["BitRate"]/1000);
				cmd.AppendFormat("-dc {0} ", dataRow["intra_dc_precision"]); 

				
				if (Settings.TwoPassEncoding)
					cmd.Append("-2 ");
				else
					cmd.Append("-1 ");

				if ((bool)dataRow["IsMpeg2"])
					cmd.Append("-mpeg2mux (seperate) ");
				else
					cmd.Append("-mpeg1mux (seperate) ");
				
				if (Settings.HighQuality)
					cmd.Append("-hq ");
				else
					cmd.Append("-nohq ");

				if (Settings.UseVBR)
					cmd.Append("-vbr ");
				else
					cmd.Append("-novbr ");

				if (Settings.SeceneDetection)
					cmd.Append("-scene ");
				else
					cmd.Append("-noscene ");
				
				if (Settings.UseTrellisQuant)
					cmd.Append("-trell ");
				else
					cmd.Append("-notrell ");

				cmd.Append("-nocgop ");

				if ((bool)dataRow["IsProgressive"])
					cmd.Append("-nointerlaced ");
				else
					cmd.Append("-interlaced ");

				if (Settings.ExtremeSettings)
					cmd.Append("-extreme ");
				else
					cmd.Append("-noextreme ");

				cmd.AppendFormat("-gopsize {0} ", Settings.GOPSize);
				cmd.AppendFormat("-maxbframes {0} ", Settings.MaxBFrames);

				//Quant matrixes
				if (!dataRow.IsNull("intra_quantizer_matrix") || !dataRow.IsNull("non_intra_quantizer_matrix"))
				{
					// 128 bytes are written: 64 intra values, then 64 non-intra values, each
					// falling back to its standard table when the row's value is null.
					using(FileStream strm =File.OpenWrite(dataRow["AVIFile"].ToString() + ".xcm") )
					{
						if (!dataRow.IsNull("intra_quantizer_matrix"))
						{
							// The source array needs at least 64 entries; a shorter one throws and
							// Encode returns -1.
							for(int y=0; y < 8; y++)
								for (int x=0; x<8; x++)
									strm.WriteByte(((byte[])dataRow["intra_quantizer_matrix"])[zickZackMatrix[x,y]]);
						}
						else
							strm.Write(stdIntraMatrix, 0, 64);


						if (!dataRow.IsNull("non_intra_quantizer_matrix"))
						{
							for(int y=0; y < 8; y++)
								for (int x=0; x<8; x++)
									strm.WriteByte(((byte[])dataRow["non_intra_quantizer_matrix"])[zickZackMatrix[x,y]]);
						}
						else
							strm.Write(stdNonIntraMatrix, 0, 64);

					}
					cmd.AppendFormat("-cmatrix \"{0}\" ", dataRow["AVIFile"].ToString() + ".xcm");
				}
				else
					cmd.Append("-nocmatrix ");

				cmd.Append("-aspectratio ");
				
				// MPEG-2 passes the code through unchanged; only 2, 3 and 4 pick a named ratio in
				// the switch below.
				short aspectRatio = (short)dataRow["AspectRatio"];
				if (!(bool)dataRow["IsMpeg2"])
				{
					// MPEG-1 starts at 1:1, stays there for codes 0 and 1, and is raised only when
					// the computed ratio lands in a band; a Width of 0 throws.
					aspectRatio = 1;
					
					if ((short)dataRow["AspectRatio"] > 1)
                    {
						// Height times the Mpeg1RatioData entry, divided by Width. Example: 720 x
						// 576 with code 3 gives 576 * 0.7031 / 720 = 0.5625, which falls in the
						// 16:9 band.
						decimal ratio = ((short)dataRow["Height"] * Mpeg1RatioData[(short)dataRow["AspectRatio"]]) / ((short)dataRow["Width"]);
                        if (ratio > 0.745M && ratio < 0.755M) aspectRatio = 2;
						if (ratio > 0.5575M && ratio < 0.5675M ) aspectRatio = 3;
						if (ratio > 0.4475M && ratio < 0.4575M) aspectRatio = 4;
					}
				}

				switch(aspectRatio)
				{
					 case 2:
						cmd.Append("4:3 ");
						break;
					 case 3:
						cmd.Append("16:9 ");
						break;
					 case 4:
						cmd.Append("2:21 ");
						break;
					 default:
						cmd.Append("1:1 ");
						break;
				}
				
				//if you want silent mode
				if (Settings.SilentMode || (bool)dataRow["Unattended"] || (mi_OwnerForm != null && mi_OwnerForm.WindowState == FormWindowState.Minimized))
					cmd.Append("-silent ");

				cmd.Append("-auto ");
				cmd.Append("-close");
				
                mi_Process = Process.Start(Settings.QuEncExe, cmd.ToString());
				// Blocks the calling thread until QuEnc closes.
				mi_Process.WaitForExit();
				int exitCode = mi_Process.ExitCode;
				mi_Process = null;

				return exitCode == 0 ? 0 : -1;
			}
			catch(Exception e)
			{
				// The error is shown only when the row was read and the job is attended.
				if (dataRow != null && !(bool)dataRow["Unattended"])
					MessageBox.Show(mi_OwnerForm, e.Message, "QuEncProvider");
			
				return -1;
			}
		}

		/// <summary>
		/// Shows the Settings dialog modally; Encode reads the values it sets on the next run.
		/// </summary>
		public void Config()
		{
			Settings dialog = new Settings();
			dialog.ShowDialog(mi_OwnerForm);
		}
	}
}
