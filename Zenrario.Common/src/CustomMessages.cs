namespace Zenrario.Common
{
	/// <summary>
	/// Base of the string tables that the applications built on Zenrario bring along
	/// (StringResources.Resource).
	/// </summary>
	public abstract class CustomMessages
	{
	}
}
