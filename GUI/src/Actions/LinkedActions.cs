/*
 * Runs long loading and cutting jobs that report back to a hosting form through delegates. A
 * caller sets HostingControl, ResultDelegateMethod, ActionTextMethod and the three progress
 * delegates on an ActionObject subclass, then calls Run. The subclass indexes streams and passes
 * itself as the IProcessInformation sink, so progress comes back through PercentageComplete and
 * ProgressDescription. Cancellation is read from the static BasicPacketStream.KeepRunning flag.
 * Each Run ends through Return, which shows any error and hands a DialogResult to the hosting
 * control; callers then read the results from the subclass properties.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;

using Configuration;
using StringResources;
using Zenrario.AVStreams;
using Zenrario.Common;
using GUI.data;


namespace GUI.Actions
{
	/// <summary>
	/// Base for the jobs below; stream indexing code reports progress to it and polls it for
	/// cancellation.
	/// </summary>
	public abstract class ActionObject : IProcessInformation
	{

		public delegate void CurrentProgressDelegate ( int s32_Value, bool bShowTotalProgress ) ;
		public delegate void SetActionTextDelegate ( string text, string currentFile );
		public delegate void SetDialogResultDelegate ( DialogResult result );
		public delegate void TotalProgressIncrDelegate () ;
		public delegate void TotalProgressMaxDelegate ( int s32_MaxValue ) ;

	
		/// <summary>
		/// Null for both loading actions, which pass null to the base constructor.
		/// </summary>
		protected StateController state;

		/// <summary>
		/// Sent with every progress description; the loaders set it before indexing each file so
		/// the text names that file.
		/// </summary>
		protected string currentFile;

		private Control hostingControl;

		private SetDialogResultDelegate resultDelegate;
		private SetActionTextDelegate actionText;
		/// <summary>
		/// These three public fields are called directly by Run and PercentageComplete, not through
		/// hostingControl.Invoke, so they must be assigned before Run.
		/// </summary>
		public CurrentProgressDelegate CurrentProgressValue;
		public TotalProgressMaxDelegate TotalProgressMaximum;
		public TotalProgressIncrDelegate TotalProgressIncrement;

		public abstract void Run();

		private bool mb_AddTotalProgress = true;

		public ActionObject(StateController sc)
		{
			this.state = sc;
		}

		public Control HostingControl
		{
			set
			{
				this.hostingControl = value;
			}
		}

		public string CurrentFile
		{
			set
			{
				this.currentFile = value;
			}
		}

		public SetDialogResultDelegate ResultDelegateMethod
		{
			set
			{
				this.resultDelegate = value;
			}
		}

		public SetActionTextDelegate ActionTextMethod
		{
			set
			{
				this.actionText = value;
			} 
		}
		/// <summary>
		/// Shows an error for e unless the run was cancelled, then maps the outcome to OK, Cancel
		/// or Abort and delivers it to resultDelegate on the hosting control's thread through
		/// Invoke.
		/// </summary>
		protected void Return(bool result, Exception e)
		{
			if(null != e && this.KeepRunning)
			{
				string emsg;
				

				// These types get a plain message box and every other exception gets the full
				// ErrorDialog. A ZenrarioException gets its formatted text only if it also passes
				// this outer test.
				if(e is IOException
					|| e is UnauthorizedAccessException
					|| e is ApplicationException)
				{
					if(e is ZenrarioException)
						emsg = ((ZenrarioException)e).FormatMessage(Resource.CurrentResource.Manager);
					else
						emsg = e.Message;
					MessageBox.Show(emsg,
						Resource.CurrentResource["ERROR"]);
				}
				else
				{
					ErrorDialog ed = new ErrorDialog(e);	
					ed.ShowDialog();
				}
			}


			DialogResult final = result ? DialogResult.OK : DialogResult.Cancel;
			// Cancellation overrides the result, so a run that breaks out of its loop and then
			// returns true still reports Abort.
			if(!this.KeepRunning)
				final = DialogResult.Abort;

			this.hostingControl.Invoke(this.resultDelegate, new object[] {final} );
		}


		public bool AddTotalProgress
		{
			get 
			{
				return this.mb_AddTotalProgress;
			}
			set 
			{
				this.mb_AddTotalProgress = value;
			}
		}
		/// <summary>
		/// Percentage of completion.
		/// </summary>
		public decimal PercentageComplete
		{
			set
			{
				// The cast truncates the decimal, so 42.7 reports 42; the AddTotalProgress flag
				// goes along with every value.
				this.CurrentProgressValue( (int)value, this.mb_AddTotalProgress );
			}
		}

		/// <summary>
		/// Should we continue processing?
		/// </summary>
		public bool KeepRunning
		{
			get
			{
				// Static, so every action reads the same cancellation state.
				return BasicPacketStream.KeepRunning;
			}
		}

		/// <summary>
		/// The descriptive text of what we are busily up to lately.
		/// </summary>
		public string ProgressDescription
		{
			set
			{
				// If hostingControl was never set, Invoke throws NullReferenceException and the
				// text update is dropped without failing the job.
				try
				{
					this.hostingControl.Invoke(this.actionText, new object[] {
																				 value,
																				 this.currentFile} );
				}
				catch(NullReferenceException)
				{}
			}
		}
	}

	public class LoadAVstreamAction : ActionObject
	{
		private string videoFile;
		private ArrayList audioFiles;

		private BasicVideoStream videoStream;
		private ArrayList audioStreams;

		public BasicVideoStream VideoStream
		{
			get 
			{ 
				return this.videoStream;
			}
		}

		public ArrayList AudioStreams
		{
			get
			{
				return this.audioStreams;
			}
		}
		public LoadAVstreamAction(string VideoFile, ArrayList AudioFiles) : 
			base(null)
		{
			this.videoFile = VideoFile;
			this.audioFiles = AudioFiles;

			this.audioStreams = new ArrayList();
		}

		public override void Run()
		{
			// Progress maximum is one step per file: a video plus two audio files gives 3, with
			// TotalProgressIncrement called after each finished file.
			int cntAudio = (this.audioFiles == null) ?
				0 : this.audioFiles.Count;
			int cntVideo = (this.videoFile == null) ?
				0 : 1;

			this.TotalProgressMaximum(cntVideo + cntAudio);

			try
			{
				BasicVideoStream vs;

				if(cntVideo > 0)
				{
					this.currentFile = this.videoFile;

					vs = new Mpeg12Video();
					vs.CreateIndex(this.currentFile, this);
				
					// Cancelled during video indexing: the stream is discarded and Return reports
					// Abort.
					if(!this.KeepRunning)
					{
						this.Return(false, null);
						return;
					}

					if(Settings.CurrentSettings.RecalcSourceBitrate)
					{
						vs.RecalcBitrate();					
					}
					this.videoStream = vs;

					this.TotalProgressIncrement();
				}
			}
			catch(Exception e)
			{
				// Video errors pass unwrapped, so any type other than IO, access or application
				// exceptions opens the full ErrorDialog.
				this.Return(false, e);
				return;
			}

			try
			{

				for(int n=0; n < cntAudio; n++)
				{
					this.currentFile = (string)this.audioFiles[n];
					int StreamId;

					// A null stream from Create means the detected format has no audio stream
					// type.
					AudioMode am = AudioType.GetAudioType(this.currentFile, out StreamId);
					BasicAudioStream audio = AudioType.Create(am);

					if(null != audio)
					{
						audio.CreateIndex(this.currentFile, this);

						if(!this.KeepRunning)
						{
							// After the break, the loop exits to Return(true, null), which reports
							// Abort; the partly indexed stream is not added.
							break;
						}
					
						this.audioStreams.Add(audio);
					}
					else
					{
						// An unknown format stops the load with Cancel after naming the file;
						// streams indexed before it remain in AudioStreams.
						MessageBox.Show(Resource.CurrentResource.FormatMessage("UNKNOWN_AUDIO_FORMAT", 
							System.IO.Path.GetFileName(this.currentFile)),
							Resource.CurrentResource["ERROR"]);
						this.Return(false, null);
						return;
					}
					this.TotalProgressIncrement();
				}

				this.Return(true, null);
				return;
			}
			catch(Exception e)
			{
				// Wrapping in ApplicationException sends audio errors to the plain message box,
				// with the stack trace in the text.
				this.Return(false, new ApplicationException("Stream Error: "+ e.Message + e.StackTrace, e));
			}
		}
	}


	/// <summary>
	/// Restores a project: reads StateData XML from the stream, re-indexes each referenced file and
	/// reapplies its suggestion points, markers and start delays.
	/// </summary>
	public class LoadProjectAction : ActionObject
	{
		private StateData data;

		private Hashtable video_streams;
		private Hashtable audio_streams;

		private Stream actionStream;
		private Hashtable videoMarker;

		public LoadProjectAction(Stream contentStream) : 
			base(null)
		{
			this.actionStream = contentStream;
			this.videoMarker = new Hashtable();
		}

		/// <summary>
		/// A frame already present is ignored, so markers 120, 45, 120 leave the sorted keys 45,
		/// 120.
		/// </summary>
		private void SetMarker(string streamName, int position)
		{
			SortedList list = CurrentMakerList(streamName);

			if(!list.Contains(position))
			{
				list.Add(position, null);
			}
		}

		/// <summary>
		/// Creates an empty list on first use; names are lowercased, so "Clip.MPG" and "clip.mpg"
		/// share one list.
		/// </summary>
		private SortedList CurrentMakerList(string streamName)
		{
			streamName = streamName.ToLower();

			if(!this.videoMarker.Contains(streamName))
			{
				this.videoMarker[streamName] = new SortedList();
			}

			return (SortedList)this.videoMarker[streamName];
		}


		public override void Run()
		{
			try
			{
				this.data = new StateData();
				this.data.ReadXml(this.actionStream);

				// Maximum is video rows plus audio rows, fixed before any indexing starts.
				this.TotalProgressMaximum( 
					this.data.usedVideoFiles.Count +
					this.data.usedAudioFiles.Count);

				this.video_streams = new Hashtable();
				Mpeg12Video vs;
				foreach(StateData.usedVideoFilesRow r in this.data.usedVideoFiles)
				{
					this.currentFile = r.FileName;
					vs = new Mpeg12Video();
					vs.CreateIndex(r.FileName, this);

					if(!this.KeepRunning)
					{
						this.actionStream.Close();
						this.Return(false, null);
						return;
					}

					if(Settings.CurrentSettings.RecalcSourceBitrate)
					{
						vs.RecalcBitrate();
					}

					foreach(StateData.VideoSuggestionPointRow row in r.GetVideoSuggestionPointRows())
					{
						vs.AddInterestingPoint(row.FrameNr, row.Text);
					}
					foreach(StateData.VideoMarkerRow row in r.GetVideoMarkerRows())
					{
						this.SetMarker(r.FileName, row.FrameNr);
					}
					
					// Streams are keyed by the row's FileID, while markers are keyed by file name.
					this.video_streams[r.FileID] = vs;
					this.TotalProgressIncrement();

				}

				this.audio_streams = new Hashtable();
				int sid;
				AudioMode am;
				BasicAudioStream audio;
				foreach(StateData.usedAudioFilesRow r in this.data.usedAudioFiles)
				{
					this.currentFile = r.FileName;
					am = AudioType.GetAudioType(r.FileName, out sid);
					audio = AudioType.Create(am);

					if(null == audio)
					{
						// Thrown rather than returned, so the general catch below shows it in a
						// plain message box.
						throw new ApplicationException(Resource.CurrentResource.FormatMessage("UNKNOWN_AUDIO_FORMAT", 
							r.FileName));
					}
					audio.CreateIndex(r.FileName, this);
					if(!this.KeepRunning)
					{
						break;
					}

					// A null column leaves the stream's default start delay.
					if(!r.IsStartDelayNull())
					{
						audio.StartDelay = r.StartDelay;
					}

					foreach(StateData.AudioSuggestionPointRow row in r.GetAudioSuggestionPointRows())
					{
						audio.AddInterestingPoint(row.Timems, row.Text);
					}
					this.audio_streams[r.FileID] = audio;
					this.TotalProgressIncrement();
				}

				this.Return(true, null);
			}
			catch(XmlException )
			{
				// Malformed XML is reported with a fixed resource message instead of the parser's
				// text.
				this.Return(false, new ApplicationException(Resource.CurrentResource["INVALID_PROJECT_FILE"]));
			}
			catch(FileNotFoundException nxe)
			{
				this.Return(false, new ApplicationException(nxe.Message));
			}
			catch(Exception e)
			{
				this.Return(false, e);
			}
			finally
			{
				// Runs on every exit from the try, so the project stream is closed once Run
				// returns.
				this.actionStream.Close();
			}

			return;
			
		}

		public StateData State
		{
			get
			{
				return this.data;
			}
		}

		public Hashtable VideoStreams
		{
			get
			{
				return this.video_streams;
			}
		}

		public Hashtable AudioStreams
		{
			get
			{
				return this.audio_streams;
			}
		}

		public Hashtable VideoMarker
		{
			get
			{
				return this.videoMarker;
			}
		}
	}

	/// <summary>
	/// Cuts according to the CutList and exposes the names of the produced video, audio and chapter
	/// files.
	/// </summary>
	public class ProcessCutAction : ActionObject
	{
		private StringCollection videoFiles;
		private StringCollection audioFiles;
		private StringCollection chapterFiles;

		private CutList cuts;
		private bool cutAudioOnly;

		public ProcessCutAction(CutList cl, string filename,
			bool audioOnly, StateController sc) :
			base(sc)
		{
			this.cuts = cl;
			this.currentFile = filename;
			this.cutAudioOnly = audioOnly;
		}

		public override void Run()
		{
			try
			{
				// One step per cut for video plus one per audio stream of the first cut, plus one
				// when a DVD compliant stream is encoded: 3 cuts with 2 audio streams give 3 * 3 +
				// 1 = 10. Reading cuts[0] requires at least one cut.
				int totalCount = this.cuts.Count * (1 + this.cuts[0].AudioStreams.Count);
				if(Settings.CurrentSettings.CreateDVDCompliantStream 
					&& Settings.CurrentSettings.EncodeMode)
					totalCount++;

				this.TotalProgressMaximum(totalCount); 
		
				this.cuts.RecalculateAudioCuts();
				// Audio cuts are recalculated first; currentFile holds the file name given to the
				// constructor, and Cut fills the three collections.
				this.cuts.Cut(this.currentFile, this.cutAudioOnly,
					out this.videoFiles, out this.audioFiles, out this.chapterFiles, this);

				this.Return(true, null);
			}
			catch(Exception e)
			{
				this.Return(false, e);
			}
		}

		/// <summary>
		/// These stay null until Cut assigns its out parameters.
		/// </summary>
		public StringCollection VideoFiles
		{
			get
			{
				return this.videoFiles;
			}
		}
		public StringCollection AudioFiles
		{
			get
			{
				return this.audioFiles;
			}
		}
		public StringCollection ChapterFiles
		{
			get
			{
				return this.chapterFiles;
			}
		}
	}
}
