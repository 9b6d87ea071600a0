using System;
using System.Resources;

namespace Zenrario.Common
{
	/// <summary>
	/// Error raised by the Zenrario libraries. Its message is either a key of the caller's
	/// string table or a plain text, which is shown as it is.
	/// </summary>
	public class ZenrarioException : ApplicationException
	{
		public ZenrarioException(string message) : base(message)
		{
		}

		/// <summary>
		/// Returns the text of the message key from the given resources, or the message itself
		/// when the resources have no such key.
		/// </summary>
		public string FormatMessage(ResourceManager resources)
		{
			string text = resources == null ? null : resources.GetString(Message);
			return text ?? Message;
		}
	}
}
