/*
 * Delegate signatures for notifications about opened video, play state, state name and audio list
 * changes.
 */
using Zenrario.AVStreams;

using GUI.data;
using Configuration;

namespace GUI
{
	public delegate void VideoOpenedDelegate(BasicVideoStream bvs, bool reopened);
	public delegate void VideoPlayStateChangedDelegate(bool isRunning);
	public delegate void StateNameChangedDelegate(string cpfName);
	public delegate void AudioListChangedDelegate();
}
