using System.Collections;

namespace Zenrario.AVStreams
{
	/// <summary>
	/// The frames of an audio stream in file order.
	/// </summary>
	public class AudioList : ArrayList
	{
		public new AudioType this[int index]
		{
			get { return (AudioType)base[index]; }
		}
	}
}
