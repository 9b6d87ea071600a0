/*
 * Makes the DGIndex writer emit version 11, with the source file name alone on its line after a
 * line holding 1.
 */
using System;

namespace Zenrario.Algorithms
{
	public class dgIndexWriterV11 : dgIndexBaseWriter
	{
		public dgIndexWriterV11(string filename) : base(filename)
		{
		}

		protected override string Version
		{
			get { return "11"; }
		}

		protected override void WriteFileName(string filename)
		{
			this.contentWriter.WriteLine("1");
			this.contentWriter.WriteLine("{0}", filename);
		}
	}
}
