/*
 * Base for writers of d2v project files that index an MPEG video. A factory picks the concrete
 * writer from a version string. The base supplies the UTF-8 output file, per-style settings read
 * from an XML config next to the entry assembly, frame-rate text from the MPEG frame_rate_code,
 * and cleanup. Subclasses write header, entries and footer from WriteContent and set
 * contentWritten when they finish; otherwise Close deletes the file.
 */
using System;
using System.IO;
using System.Data;
using Zenrario.AVStreams;
using System.Collections;
using System.Reflection;

namespace Zenrario.Algorithms
{
	public abstract class d2vBaseWriter : IDisposable
	{
		protected StreamWriter contentWriter;
		protected bool headerWritten = false;
		protected bool contentWritten = false;
		protected string d2vFileName;

		public class Types
		{
			public const string DVD2AVI = "DVD2AVI";
			public const string dgIndexV10 = "DGIndex V10";
			public const string dgIndexV11 = "DGIndex V11";
			public const string dgIndexV13 = "DGIndex V13";
		}

		public static string[] SupportedVersion
		{
			get
			{
				return new string[]
				{
					Types.DVD2AVI,
					Types.dgIndexV10,
					Types.dgIndexV11,
					Types.dgIndexV13
				};
			}
		}

		/// <summary>
		/// Any version string not listed here, including null, produces the V13 writer.
		/// </summary>
		public static d2vBaseWriter CreateWriter(string filename, string version)
		{
			switch(version)
			{
				case Types.DVD2AVI:
					return new DVD2AVIWriter(filename);
				case Types.dgIndexV10:
					return new dgIndexWriterV10(filename);
				case Types.dgIndexV11:
					return new dgIndexWriterV11(filename);
				default:	//dgIndex v1.3
					return new dgIndexWriterV13(filename);
			}
		}

		public d2vBaseWriter(string filename)
		{
			try
			{
				d2vFileName = filename;
				// Overwrites any existing file and writes UTF-8 without a byte order mark. If the
				// open fails, contentWriter stays null, which IsOK reports.
				contentWriter = new StreamWriter(filename, false, new System.Text.UTF8Encoding(false));
			}
			catch 
			{
				headerWritten = false;
			}
		}

		/// <summary>
		/// Returns the key/value child rows, reached through the dataset's first relation, of the
		/// first-table row whose style equals styleName. Single quotes are doubled so the name fits
		/// inside the filter expression. A style with no matching row makes the [0] index throw,
		/// and keys missing from the config come back null and print as empty text.
		/// </summary>
		protected Hashtable ReadConfig(string styleName)
		{
			string xmlFile = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "Zenrario.Algorithms.d2v.config");
			DataSet ds = new DataSet();
			ds.ReadXml(xmlFile);
			DataRow dr = ds.Tables[0].Select("style='" + (styleName ?? "").Replace("'", "''") + "'")[0]; 
			DataRow[] ds2 = dr.GetChildRows(ds.Relations[0]);
			Hashtable ht = new Hashtable();
			foreach(DataRow row in ds2)
			{
				ht[row["key"]] = row["value"];
			}
			return ht;
		}

		// information about Mpeg2 headers 
		// http://forum.doom9.org/showthread.php?s=&threadid=57048
		int[] fpsValues = 
			new int[]{0,	//forbidden
						23976,	// 24000*1000/1001
						24000,	//
						25000,	//
						29970,	// 30000*1000/1001
						30000,	
						50000,	
						59940,	//60000*1000/1001
						60000,	//
						0,		//reserved
						0,		//
						0,		//
						0,		//
						0,		//
						0,		//
						0};		//

		/// <summary>
		/// Code 4 gives 29970, codes 0 and 9-15 give 0, and codes above 15 throw.
		/// </summary>
		protected virtual string FrameRate(int frame_rate_code)
		{
			return fpsValues[frame_rate_code].ToString();
		}

		public void Close()
		{
			if(contentWriter != null) contentWriter.Close();
			
			if(!contentWritten && File.Exists(d2vFileName))
				File.Delete(d2vFileName);
			// falls während des Schreibens abgebrochen wird
		}

		/// <summary>
		/// Ist der StreamWriter in Ordnung?
		/// </summary>
		public bool IsOK
		{ 
			get { return contentWriter != null && contentWriter.BaseStream.CanWrite; } 
		}

		protected abstract void WriteHeader(string videoFileName, Sequence startSequence, IndexContainer videoIndex, System.Drawing.Size picSize);
		protected abstract void WriteFooter();
		public abstract void WriteContent(IndexContainer videoIndex, string videoFileName);

		#region IDisposable-Member

		public void Dispose()
		{
			Close();
		}

		#endregion
	}
}
