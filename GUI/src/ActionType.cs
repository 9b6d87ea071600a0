/*
 * Lists seven action kinds numbered from one, so the default zero names none.
 */
namespace GUI
{
	public enum ActionType
	{
/// <summary>
/// Загружает видеопоток
/// </summary>
		LoadVideoStream = 1,
		LoadAudioStream = 2,
		LoadProject = 3,
		ProcessCut = 4,
		SearchPicture = 5,
		GeneratePreview = 6,
		MuxOutput = 7,
	}
}
