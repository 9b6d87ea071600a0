/*
 * Cuts a list of video segments into one MPEG video file plus one file per audio stream, then
 * writes optional index, D2V and chapter files. Cut builds all writers from the first entry's
 * streams and appends each entry's video and audio into the same writers, in list order. Progress
 * and cancellation go through the process-information object, which must be an ActionObject. A
 * finally block closes the writers and deletes near-empty audio files. Removing entries also
 * shifts the controller's remembered cut-list position so it keeps pointing at the same entry.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Configuration;
using System.Resources;
using System.IO;


using CMAction   = Zenrario.AVStreams.AVStreamReader.StreamAction;
using CMPadding  = Zenrario.AVStreams.BasicAudioStream.PaddingDirection;
using CMCutInfo  = Zenrario.AVStreams.CutInfo;
using CMWriter   = Zenrario.AVStreams.AVStreamWriter;
using CMReader   = Zenrario.AVStreams.AVStreamReader;
using CMStream   = Zenrario.AVStreams.BasicPacketStream;
using CMVideo    = Zenrario.AVStreams.BasicVideoStream;
using CMMpeg12   = Zenrario.AVStreams.Mpeg12Video;
using CMAudio    = Zenrario.AVStreams.BasicAudioStream;
using CMMpeg12Audio = Zenrario.AVStreams.Mpeg12Audio;
using CMAC3Audio    = Zenrario.AVStreams.AC3Audio;

using StringResources;
using Configuration;

namespace GUI
{
	/// <summary>
	/// A cut list whose Cut writes real output files and whose removals keep the global state
	/// controller's LastCutListPosition in step.
	/// </summary>
	public class CutList: Zenrario.Algorithms.BaseCutList
	{
        public CutList()
        {

        }

        #region Methods
        /// <summary>
        /// Fills the three name collections with the files it produces, so callers get the names
        /// even when the cut stops early. The pi object is cast to GUI.Actions.ActionObject, so any
        /// other implementation throws InvalidCastException. When KeepRunning turns false, the
        /// loops stop and the post-processing is skipped.
        /// </summary>
        public override void Cut(string destFileName, bool audioOnly, out StringCollection VideoNames, out StringCollection AudioNames, out StringCollection chapterNames, Zenrario.AVStreams.IProcessInformation pi) 
        {
            VideoNames     = new StringCollection();
            AudioNames     = new StringCollection();
            chapterNames   = new StringCollection();

            Zenrario.AVStreams.Mpeg12StreamWriter w = null;

            // One writer slot for each audio stream of the first entry; index i of every entry's
            // audio streams is written to slot i.
            Zenrario.AVStreams.AudioStreamWriter[] wa = new Zenrario.AVStreams.AudioStreamWriter[this[0].AudioStreams.Count];
            int audioStreamCount = 0, idx, cutIdx, audioIdx;
            string filenameWithoutExtension;
            string audioName;

            try
            {
                for (audioIdx = 0; audioIdx < this[0].AudioStreams.Count; audioIdx++)
                {
                    audioStreamCount++;
                  
                    // Name clashes get a bracketed counter starting at 2. For destination
                    // "movie.mpv" and two streams whose extension is ".mp2", the names are
                    // "movie.mp2" and "movie[2].mp2".
                    idx = 1;
                    filenameWithoutExtension = Path.ChangeExtension(
                        destFileName, 
                        null
                        );
                    audioName = String.Format("{0}{1}", filenameWithoutExtension, ((CMAudio) this[0].AudioStreams[audioIdx]).StreamExtension);
                    while (AudioNames.Contains(audioName))
                    {
                        audioName = String.Format("{0}[{1}]{2}", filenameWithoutExtension, ++idx, ((CMAudio) this[0].AudioStreams[audioIdx]).StreamExtension);
                    }
                    AudioNames.Add(audioName);
                    // AudioNames[audioIdx] is the name just added, because names are added in
                    // stream order and the collection starts empty.
                    wa[audioIdx] = (Zenrario.AVStreams.AudioStreamWriter) ((CMAudio) this[0].AudioStreams[audioIdx]).CreateWriter(AudioNames[audioIdx]);
                    wa[audioIdx].PI = pi;

                }
                if (audioOnly == false)
                {
                    audioStreamCount++;
                    VideoNames.Add(destFileName);
                    
                    // Assumes the first entry's video is MPEG-1/2; any other stream type throws
                    // here before cutting starts, and the finally block still closes the audio
                    // writers already opened.
                    CMMpeg12 v = (CMMpeg12) this[0].VideoStream;
                    w = (Zenrario.AVStreams.Mpeg12StreamWriter) v.CreateWriter(destFileName);
                    // These app-settings keys must exist and parse as numbers, otherwise parsing
                    // throws and no video is written.
                    w.ComplianceMaxBitrate = decimal.Parse(ConfigurationSettings.AppSettings["ComplianceMaxBitrate"]);
                    // A VideoFormat of 2 selects the NTSC frame limit; every other value selects
                    // the PAL limit.
                    if (v.Sequence0.VideoFormat != 2)
                    {
                        w.ComplianceMaxFrames = int.Parse(ConfigurationSettings.AppSettings["ComplianceMaxFramesPAL"]);
                    }
                    else
                    {
                        w.ComplianceMaxFrames = int.Parse(ConfigurationSettings.AppSettings["ComplianceMaxFramesNTSC"]);
                    }

                    // The writer is allowed to change the sequence display extension for every SDE
                    // action except DontModify.
                    w.ModifySDE = (Configuration.Settings.CurrentSettings.SDEaction != SDEAction.DontModify);
                    w.RecalcBitrate = Configuration.Settings.CurrentSettings.RecalcBitrate;
                    // DVD-compliant output is only requested when the first sequence has a
                    // sequence extension and both CreateDVDCompliantStream and EncodeMode are set.
                    if (v.Sequence0.sequence_extension_exist)
                    {
                        w.CreateDVDCompliantStream = Configuration.Settings.CurrentSettings.CreateDVDCompliantStream
                            && Configuration.Settings.CurrentSettings.EncodeMode;
                    }
                    else
                    {
                        w.CreateDVDCompliantStream = false;
                    }
                                      
                    // Remove passes a null SDE. Every other action hands over the first sequence's
                    // own sde_data.
                    if (Configuration.Settings.CurrentSettings.SDEaction == SDEAction.Remove)
                    {
                        w.SDE = null;
                    }
                    else
                    {
                        w.SDE = v.Sequence0.sde_data;
                    }
                    
                    // Casts between the settings enums and the writer's enums, so their numeric
                    // values must line up.
                    w.FirstSequence = (Zenrario.Common.FirstSequenceAction) Configuration.Settings.CurrentSettings.FirstSequence;
                    w.SequenceEnd = (Zenrario.Common.SequenceEndAction) Configuration.Settings.CurrentSettings.SequenceEndCode;
                    w.PI = pi;
                    w.VideoEncoder = new Mpeg12Encoder(); 
                    w.NewAspectRatio = Configuration.Settings.CurrentSettings.NewAspectRation;
                }

                GUI.Actions.ActionObject ao = (GUI.Actions.ActionObject) pi;
                
                // Entries are processed in list order, and each one is appended to the same
                // writers, so the output is the concatenation of all segments.
                for (cutIdx = 0; cutIdx < this.Count; cutIdx++)
                {
                    if (audioOnly == false)
                    {
                        // Entries without a loaded video stream get one here, and its index is
                        // built on demand. Cancelling during indexing leaves the loop at once.
                        if (this[cutIdx].VideoStream == null)
                        {
                            this[cutIdx].VideoStream = new CMMpeg12();
                            this[cutIdx].VideoStream.CreateIndex(this[cutIdx].VideoName, pi);
                            if (ao.KeepRunning == false)
                            {
                                break;
                            }
                        }
                        // generate progress information
                        ao.CurrentFile = this[cutIdx].VideoStream.StreamName;
                        ao.ProgressDescription = StringResources.Resource.CurrentResource.FormatMessage("CUTTING_VIDEO_MSG", (cutIdx+1));
                        // Copies frames StartFrame to EndFrame of this entry into the shared video
                        // writer.
                        this[cutIdx].VideoStream.Cut(w, this[cutIdx].StartFrame, this[cutIdx].EndFrame);
                        if (ao.KeepRunning == false)
                        {
                            break;
                        }
                        ao.TotalProgressIncrement.Invoke();
                    }
                
                    // The loop runs over this entry's own audio stream count but writes into the
                    // slots sized by the first entry.
                    for (audioIdx = 0; audioIdx < this[cutIdx].AudioStreams.Count; audioIdx++)
                    {

                        CMAudio audio = (CMAudio) this[cutIdx].AudioStreams[audioIdx];
                        ao.CurrentFile = audio.StreamName;
                        ao.ProgressDescription = StringResources.Resource.CurrentResource.FormatMessage(
                            "CUTTING_AUDIO_MSG",
                            (cutIdx+1),
                            (audioIdx+1)
                            );
                        
                        // only write audio if information is available
                        if (this[cutIdx].AudioInfo(audioIdx).StartFrame < this[cutIdx].AudioInfo(audioIdx).EndFrame)
                        {
                            // Silent or filler packets are written before the real audio when the
                            // segment needs left padding, so audio and video line up at the cut
                            // start.
                            if (this[cutIdx].AudioInfo(audioIdx).LeftPaddingFrames > 0)
                            {
                                audio.WritePaddingPakets(
                                    wa[audioIdx], 
                                    this[cutIdx].AudioInfo(audioIdx).StartFrame,
                                    this[cutIdx].AudioInfo(audioIdx).LeftPaddingFrames,
                                    CMPadding.PreBeginning
                                    );
                            }
                            
                            // cut audio stream from begin to end
                            audio.Cut(
                                wa[audioIdx],
                                this[cutIdx].AudioInfo(audioIdx).StartFrame, 
                                this[cutIdx].AudioInfo(audioIdx).EndFrame
                                );
                            
                            if (ao.KeepRunning == false)
                            {
                                // This break only leaves the audio loop; the check after the loop
                                // then leaves the entry loop too.
                                break;
                            }

                            // Right padding is added after the real audio, counted from EndFrame.
                            if (this[cutIdx].AudioInfo(audioIdx).RightPaddingFrames > 0)
                            {
                                audio.WritePaddingPakets(
                                    wa[audioIdx], 
                                    this[cutIdx].AudioInfo(audioIdx).EndFrame,
                                    this[cutIdx].AudioInfo(audioIdx).RightPaddingFrames,
                                    CMPadding.PostEnd
                                    );
                            }
                        }
                        // Progress is advanced for every audio stream, even when the stream was
                        // skipped for having no frames, so each entry adds a fixed number of
                        // steps.
                        ao.TotalProgressIncrement.Invoke();
                    }
                    if (ao.KeepRunning == false)
                    {
                        break;
                    }
                }
                if (audioOnly == false)
                {
                    // After a cancel, all of this post-processing is skipped and the video writer
                    // is only closed in the finally block.
                    if (w != null && ao.KeepRunning)
                    {
                        ao.CurrentFile = destFileName;
                        // The result index is read only after Close, and a null index suppresses
                        // the info and D2V files.
                        w.Close();
                        if (w.ResultIndex != null && Configuration.Settings.CurrentSettings.CreateInfoFile)
                        {
                            // The info file name is the full destination name plus ".info", for
                            // example "movie.mpv.info".
                            w.ResultIndex.Serialize(destFileName + ".info");
                        }

                        if (w.ResultIndex != null && Settings.CurrentSettings.CreateD2VFile)
                        {
                            // The D2V file replaces the extension, for example "movie.mpv" becomes
                            // "movie.d2v", and it is written in the configured D2V type.
                            using(Zenrario.Algorithms.d2vBaseWriter d2vWriter = Zenrario.Algorithms.d2vBaseWriter.CreateWriter( Path.ChangeExtension(destFileName, ".d2v"), Settings.CurrentSettings.D2VFileType))
                            {
                                d2vWriter.WriteContent(w.ResultIndex, destFileName);
                            }
                        }

                        // Adds up chapter items across all entries. Chapter files are written when
                        // at least one exists or when auto-creation is on.
                        int count = 0;
                        foreach (Zenrario.Algorithms.CutPoint cp in this)
                        {
                            count += cp.ChapterItems.Length;
                        }
                        if (count != 0 || Settings.CurrentSettings.AutoCreateChapters)
                        {
                            // auto create chapters
                            if (Settings.CurrentSettings.AutoCreateChapters)
                            {
                                // Auto chapters are created before any chapter writer runs, so
                                // every format sees them.
                                AutoCreateChapters(Settings.CurrentSettings.AutoChaptersValue);
                            }
                            // output ifoedit celltime file
                            if (Settings.CurrentSettings.IfoEditChapters)
                            {
                                // Each enabled format adds its path to chapterNames and writes the
                                // whole list, for example "movie.celltimes.txt".
                                chapterNames.Add(Path.ChangeExtension(destFileName, ".celltimes.txt"));
                                using(Zenrario.Algorithms.IfoEditCelltimesWriter ifoWriter = new Zenrario.Algorithms.IfoEditCelltimesWriter(Path.ChangeExtension(destFileName, ".celltimes.txt")))
                                {
                                    ifoWriter.WriteContent(this);
                                }
                            } 
                            // output maestro chp file
                            if (Settings.CurrentSettings.MaestroChapters)
                            {
                                chapterNames.Add(Path.ChangeExtension(destFileName, ".maestro.chp"));
                                using(Zenrario.Algorithms.MaestroCHPWriter ifoWriter = new Zenrario.Algorithms.MaestroCHPWriter(Path.ChangeExtension(destFileName, ".maestro.chp")))
                                {
                                    ifoWriter.WriteContent(this);
                                }
                            } 

                            // output scenarist chapter file
                            if (Settings.CurrentSettings.ScenaristChapters)
                            {
                                chapterNames.Add(Path.ChangeExtension(destFileName, ".scenarist.txt"));
                                using(Zenrario.Algorithms.ScenaristWriter ifoWriter = new Zenrario.Algorithms.ScenaristWriter(Path.ChangeExtension(destFileName, ".scenarist.txt")))
                                {
                                    ifoWriter.WriteContent(this);
                                }
                            }
                            
                            // output CCE chapter files
                            if (Settings.CurrentSettings.CCEChapters)
                            {
                                chapterNames.Add(Path.ChangeExtension(destFileName, ".cce.txt"));
                                using(Zenrario.Algorithms.CCEChapterWriter ifoWriter = new Zenrario.Algorithms.CCEChapterWriter(Path.ChangeExtension(destFileName, ".cce.txt")))
                                {
                                    ifoWriter.WriteContent(this);
                                }

                            }
                            // output DVDAuthor chapter files
                            if (Settings.CurrentSettings.DVDAuthorChapters)
                            {
                                chapterNames.Add(Path.ChangeExtension(destFileName, ".dvdauthor.txt"));
                                using(Zenrario.Algorithms.DVDAuthorChapterWriter ifoWriter = new Zenrario.Algorithms.DVDAuthorChapterWriter(Path.ChangeExtension(destFileName, ".dvdauthor.txt")))
                                {
                                    ifoWriter.WriteContent(this);
                                }

                            }
                            // output OGM chapter files
                            if (Settings.CurrentSettings.OGGChapters)
                            {
                                chapterNames.Add(Path.ChangeExtension(destFileName, ".ogg.txt"));
                                using(Zenrario.Algorithms.OGGChapterWriter ifoWriter = new Zenrario.Algorithms.OGGChapterWriter(Path.ChangeExtension(destFileName, ".ogg.txt")))
                                {
                                    ifoWriter.WriteContent(this);
                                }

                            }
                        }
                    }
                }
                
            }
            finally
            {
                // Runs on success, cancel and exception alike, and closes only writers that are
                // still open, so the earlier Close is not repeated.
                if (audioOnly == false)
                {
                    if (w != null && w.IsOpen)
                    {
                        w.Close();
                    }
                }
                for (audioIdx = 0; audioIdx < wa.Length; audioIdx++)
                {
                    if (wa[audioIdx] != null && wa[audioIdx].IsOpen)
                    {
                        wa[audioIdx].Close();
                    }
                }
                // Audio files of 44 bytes or less are deleted. Their entries are blanked rather
                // than removed, so index i still matches audio stream i.
                for (audioIdx = 0; audioIdx < AudioNames.Count; audioIdx ++)
                {
                    if ((AudioNames[audioIdx] != null) && 
                        (AudioNames[audioIdx] != string.Empty) &&
                        File.Exists(AudioNames[audioIdx]))
                    {
                        System.IO.FileInfo f = new FileInfo(AudioNames[audioIdx]);
                        if (f.Length <= 44)
                        {
                            f.Delete();
                            AudioNames[audioIdx] = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The index is looked up before the base removal, while the object is still in the list.
        /// </summary>
        public override void Remove(object obj)
        {
            int index = this.IndexOf(obj);
            base.Remove(obj);
            AdjustLastCutListPosition(index);
        }

        /// <summary>
        /// The position is adjusted after the base removal, using the index the entry had.
        /// </summary>
        public override void RemoveAt(int index)
        {
            base.RemoveAt(index);
            AdjustLastCutListPosition(index);
        }

        #endregion
        #region Protected Methods
        /// <summary>
        /// Keeps the controller's LastCutListPosition on the same entry after a removal. For
        /// position 3, removing index 1 gives 2, while removing index 3 or higher leaves it at 3.
        /// The position is left alone when there is no current cut or when it is 0 or less.
        /// </summary>
        protected void AdjustLastCutListPosition(int index)
        {
            // Reads the controller through the main form's global application object, so this
            // needs that object to be set up.
            StateController controller = GUI.MainForm.CMMain.globalApplication.Controller;
            if (controller.CurrentCut == null)
            {
                return;
            }
            int pos = controller.CurrentCut.LastCutListPosition;
            if (pos <= 0)
            {
                return;
            }
            if (index < pos)
            {
                controller.CurrentCut.LastCutListPosition--;
            }

        }

        #endregion
    }



}
