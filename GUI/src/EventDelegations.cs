using System.Collections;
using System.Windows.Forms;

namespace GUI
{
	/// <summary>
	/// Raised after a video and/or audio file is opened; reOpened tells a repeat open apart from
	/// the first one.
	/// </summary>
	public delegate void AudioVideoOpenedDelegate(bool videoOpened, bool audioOpened, bool reOpened);
	public delegate void CurrentCutModifiedDelegate();
	public delegate void CurrentCutOutModifiedDelegate();
	public delegate void CutListSelChangedDelegate(ArrayList selectedIndices);
	/// <summary>
	/// cutOutOnly tells handlers that only the cut's end point changed.
	/// </summary>
	public delegate void CutPointModifiedDelegate(int selectedCutIndex, bool cutOutOnly);
	/// <summary>
	/// isRunning is true while sender runs work that needs the rest of the interface held back.
	/// </summary>
	public delegate void GuiEnabledDelegate(Control sender, bool isRunning);
	public delegate void LanguageChangedDelegate();
	public delegate void MarkerChangedDelegate();
	/// <summary>
	/// b_NewProject tells handlers whether the reset comes from starting a new project.
	/// </summary>
	public delegate void SetDefaultsDelegate(bool b_NewProject);
	public delegate void SettingsChangedDelegate();
	/// <summary>
	/// newPosition is the frame the player now shows.
	/// </summary>
	public delegate void VideoPositionUpdatedDelegate(int newPosition);
	/// <summary>
	/// Specifies the current navigation and argument type for the navigation delegate
	/// </summary>
	public enum Navigation
	{
        /// <summary>
        /// Represent the Navigation of the next I-Frame
        /// </summary>
        NextIFrame,
        /// <summary>
        /// Represent the Navigation of the next P-Frame
        /// </summary>
        NextPFrame,
        /// <summary>
        /// Represent the Navigation of the next B-Frame
        /// </summary>
        NextBFrame,
        /// <summary>
        /// Represent the Navigation of the next Frame from the picturelist
        /// </summary>
        NextCustomStep,
        /// <summary>
        /// Represent the Navigation of the previous I-Frame
        /// </summary>
        PrevIFrame,
        /// <summary>
        /// Represent the Navigation of the previous P-Frame
        /// </summary>
        PrevPFrame,
        /// <summary>
        /// Represent the Navigation of the previous B-Frame
        /// </summary>
        PrevBFrame,
        /// <summary>
        /// Represent the Navigation of the previos Frame from the picturelist
        /// </summary>
        PrevCustomStep
	}
}
