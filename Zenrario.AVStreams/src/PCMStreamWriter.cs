/*
 * Patches the two size fields of a 44-byte WAV header when the file is closed.
 */
using System;
using System.IO;

namespace Zenrario.AVStreams
{
	public class PCMStreamWriter : AudioStreamWriter, IDisposable
	{
		public PCMStreamWriter(string filename)
			: base (filename)
		{
		}

		public override void Close()
		{
			if (this.IsOpen)
			{
				
				// The current position marks the end of the data: at position 1044, offset 40 gets
				// 1000 and offset 4 gets 1036.
				uint dataLength = (uint)(this.Position - 44);
				using (BinaryWriter bw = new BinaryWriter(new MemoryStream()))
				{

					Seek(40, SeekOrigin.Begin);
					bw.Write(dataLength);
					((MemoryStream)bw.BaseStream).WriteTo(this.BaseStream);

					this.Seek(4, SeekOrigin.Begin);
					bw.BaseStream.Seek(0, SeekOrigin.Begin);

					bw.Write(dataLength + 36);
					((MemoryStream)bw.BaseStream).WriteTo(this.BaseStream);
				}
				
				base.Close();
			}
		}
	}
}
