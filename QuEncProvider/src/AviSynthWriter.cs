using System;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace QuEncProvider
{
	/// <summary>
	/// Writes the AviSynth script QuEnc reads, by transforming the job's XML with the AVS template
	/// (Settings.AVSTemplateFile).
	/// </summary>
	public class AviSynthWriter
	{
		public AviSynthWriter()
		{
		}

		/// <summary>
		/// Writes the script beside the job's AVI file, with the extension .avs.
		/// </summary>
		/// <returns>the path of the script</returns>
		public string WriteScript(DataSet data)
		{
			string script = Path.ChangeExtension((string)data.Tables[0].Rows[0]["AVIFile"], ".avs");
			XslCompiledTransform template = new XslCompiledTransform();
			template.Load(Settings.AVSTemplateFile);
			using (XmlReader reader = new XmlTextReader(new StringReader(data.GetXml())))
			using (StreamWriter writer = new StreamWriter(script))
			{
				template.Transform(reader, null, writer);
			}
			return script;
		}
	}
}
