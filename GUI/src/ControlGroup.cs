/*
 * Three control groups with power-of-two values, each using a separate bit.
 */
namespace GUI
{
	public enum ControlGroup
	{
		NewProject = 1,
		VideoOpen = 2,
		PlayStart = 4,
	}
}
