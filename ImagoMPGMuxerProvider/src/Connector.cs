using System;
using System.IO;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;


namespace ImagoMPGMuxerProvider
{
	/// <summary>
	/// Zusammenfassung für Connector.
	/// </summary>
	public class Connector
	{
		#region Konstruktor
		public Connector()
		{
		} 
		#endregion

		#region Variablen
		private Form mi_OwnerForm = null;
		private Process mi_Process = null;
		#endregion

		#region Implementation
		/// <summary>
		/// bricht den aktuellen Vorgang ab
		/// </summary>
		public void AbortAction ()
		{
			if (mi_Process != null)
			{
				mi_Process.Kill ();
			}
		}

		/// <summary>
		/// Gibt Fortschrittensanzeige in Prozent zurück.
		/// </summary>
		public int GetProgress ()
		{
			return 0;
		}

		/// <summary>
		/// setzt das Besitzerfenster.
		/// </summary>
		public void SetOwnerWindow (Form i_Owner)
		{
			mi_OwnerForm = i_Owner;
		}

		/// <summary>
		/// Multiplext Video- und Audiodateien mit dem externen Muxer.
		/// </summary>
		/// <returns>0 bei Erfolg, sonst -1</returns>
		public int Mux (DataSet data)
		{			
			DataRow muxinfo = null;

			try 
			{
				muxinfo = data.Tables["MuxInfo"].Rows[0];
				// MPEG-1 input is rejected only in interactive runs; unattended runs still call
				// the muxer.
				if(("Mpeg1" == (String)muxinfo["VideoType"]) && (!(bool)muxinfo["Unattended"]))
				{
					MessageBox.Show (this.mi_OwnerForm, "ImagoMPG-Muxer supports MPEG-2 only.");
					return -1;
				}

				StringBuilder argStringSb = new StringBuilder();
				// Every path is quoted so spaces survive. Example: "a.m2v" "b.mp2" -o -mpg
				// "D:\out".
				argStringSb.AppendFormat("\"{0}\"", muxinfo["VideoFile"]);
				foreach(DataRow row in data.Tables["Audio"].Rows)
				{
					argStringSb.AppendFormat(" \"{0}\"", row["AudioFile"]);
				}
				// Appending "." keeps a root such as "D:\" from ending in \" before the
				// closing quote, which would escape that quote.
				String outputDir = Path.GetDirectoryName((String)muxinfo["OutputMPG"]);
				if(outputDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					outputDir += ".";
				}
				String outputExtension;
				switch(Settings.OutputType)
				{
					case "1": outputExtension = "vob"; break;
					case "2": outputExtension = "vobs"; break;
					default: outputExtension = "mpg"; break;
				}
				argStringSb.AppendFormat(" -o -{0} \"{1}\"", outputExtension, outputDir);
	
				ProcessStartInfo startInfo = new ProcessStartInfo(Settings.MuxerPath, argStringSb.ToString());
				if(Settings.SilentMode || ((bool)muxinfo["Unattended"]) ||
				  ((this.mi_OwnerForm != null) && (this.mi_OwnerForm.WindowState == FormWindowState.Minimized)))
				{
					startInfo.WindowStyle = ProcessWindowStyle.Minimized;
				}
				this.mi_Process = Process.Start(startInfo);
				// Blocks until the tool exits. Clearing the field afterwards makes AbortAction a
				// no-op.
				this.mi_Process.WaitForExit();
				this.mi_Process = null;

				String outputFile;
				// An empty directory means OutputMPG is a bare file name, which is resolved beside
				// the video file.
				if(outputDir == String.Empty)
				{
					outputFile = Path.Combine(Path.GetDirectoryName((String)muxinfo["VideoFile"]), (String)muxinfo["OutputMPG"]);
				}
				else
				{
					outputFile = (String)muxinfo["OutputMPG"];
				}
				// The muxer names its output after the video file, with the output type's extension.
				String muxedFile = Path.Combine(Path.GetDirectoryName(outputFile), Path.GetFileNameWithoutExtension((String)muxinfo["VideoFile"]) + "." + outputExtension);
				if(File.Exists(muxedFile))
				{
					File.Move(muxedFile, outputFile);
				}

				return 0;
			} 
			catch (Exception ex)
			{
				// If the MuxInfo row could not be read, no message is shown.
				if((muxinfo != null) && (!(bool)muxinfo["Unattended"]))
				{
					MessageBox.Show (this.mi_OwnerForm, ex.Message, "ImagoMPGMuxerProvider");
				}
				return -1;
			}
		}

		/// <summary>
		/// zeigt Konfigurations-Dialog an
		/// </summary>
		public void Config()
		{
			Settings f = new Settings ();
			f.ShowDialog (this.mi_OwnerForm);
		}

		#endregion
	}
}
