namespace Zenrario.AVStreams
{
	/// <summary>
	/// Reading counterpart of AVStreamWriter. The GUI names it and StreamAction only in using
	/// aliases (CutList.cs), so no members are needed yet.
	/// </summary>
	public abstract class AVStreamReader
	{
		public enum StreamAction
		{
		}
	}
}
