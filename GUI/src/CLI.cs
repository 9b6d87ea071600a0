using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Xml;
using GUI.data;

namespace GUI
{
	/// <summary>
	/// Reads the command line: a project file and switches named after the CmdArgs columns, "/" or "-" and the
	/// name in any case, a value after ":" or "=" (a bool switch alone means true), for example
	/// <c>GUI.exe film.cpf /OutFile:film_cut.m2v /cut /unattended /closeApp /FirstSequence:1</c>.
	/// </summary>
	public class CLI
	{
		/// <summary>
		/// Returns the stream StateController.LoadProject reads: null without a project file; the project file itself
		/// without switches; else the project with one CmdArgs row in memory, which loads as a command-line project.
		/// args[0] is the program, as Environment.GetCommandLineArgs gives it.
		/// </summary>
		public static Stream ParseCommandLine(string[] args)
		{
			StateData state = new StateData();
			StateData.CmdArgsRow row = state.CmdArgs.NewCmdArgsRow();
			string project = null;
			bool switches = false;
			for (int i = 1; i < args.Length; i++)
			{
				string arg = args[i];
				int sep = arg.IndexOfAny(new char[] { ':', '=' });
				DataColumn column = arg.Length > 1 && (arg[0] == '/' || arg[0] == '-') ? state.CmdArgs.Columns[sep < 0 ? arg.Substring(1) : arg.Substring(1, sep - 1)] : null;
				// Anything else, such as /home/me/film.cpf, is the project file.
				if (column == null)
				{
					project = arg;
					continue;
				}
				if (sep < 0 && column.DataType != typeof(bool))
					throw new ArgumentException(arg);
				row[column] = sep < 0 ? (object)true : Convert.ChangeType(arg.Substring(sep + 1), column.DataType, CultureInfo.InvariantCulture);
				switches = true;
			}
			if (project == null)
				return null;
			if (!switches)
				return new FileStream(project, FileMode.Open, FileAccess.Read);

			try
			{
				state.ReadXml(project);
			}
			catch (XmlException)
			{
				throw new ApplicationException(StringResources.Resource.CurrentResource["INVALID_PROJECT_FILE"]);
			}
			// First, as StateController reads CmdArgs[0] (Clear would also empty this detached row under Mono).
			state.CmdArgs.Rows.InsertAt(row, 0);
			MemoryStream stream = new MemoryStream();
			state.WriteXml(stream);
			stream.Position = 0;
			return stream;
		}
	}
}
