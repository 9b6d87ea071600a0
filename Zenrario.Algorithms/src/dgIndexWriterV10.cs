/*
 * Makes the DGIndex writer emit version 10, with the source file name written after a line holding
 * 1 and prefixed by its character length.
 */
using System;

namespace Zenrario.Algorithms
{
	public class dgIndexWriterV10 : dgIndexBaseWriter
	{
		public dgIndexWriterV10(string filename) : base(filename)
		{
		}

		protected override string Version
		{
			get { return "10"; }
		}

		protected override void WriteFileName(string filename)
		{
			this.contentWriter.WriteLine("1");
			this.contentWriter.WriteLine("{0} {1}", filename.Length, filename);
		}
	}
}
