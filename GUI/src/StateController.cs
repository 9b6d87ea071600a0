using System;
using System.Windows.Forms;
using System.IO;
using StringResources;
using Zenrario.AVStreams;
using System.Collections.Specialized;
using Zenrario.Algorithms;
using Zenrario.Common;
using GUI.data;
using System.Collections;
using GUI.Actions;
using MediaTypes;
using GUI.MainForm;
using System.Configuration;
using System.Runtime.Remoting;
using Configuration;
using System.Drawing;

#region delegates
public delegate void			CutPointModifiedDelegate	(int selectedCutIndex, bool coutOutOnly);
public delegate void			SetDefaultsDelegate			(bool b_NewProject);
public delegate void			VideoPositionUpdatedDelegate(int newPosition);
public delegate void			CurrentCutModifiedDelegate	();
public delegate void			CurrentCutOutModifiedDelegate();
public delegate void			CutListSelChangedDelegate	(ArrayList selectedIndices);
public delegate void			AudioVideoOpenedDelegate	(bool refreshWF, bool refreshListbox, bool keepScrollPosition);
public delegate void			GuiEnabledDelegate			(Control sender, bool b_Enable);
public delegate void			SettingsChangedDelegate		();
public delegate void			MarkerChangedDelegate		();
#endregion

namespace GUI 
{
	/// <summary>
	/// zentrale Klasse
	/// haelt alle daten eines aktiven projektes
	/// verwaltet alle botschaften an observer
	/// </summary>
	public class StateController
	{
		#region data
		private CutList							cuts;					// CutPoint[2] - Cutpoints in/out
		private StateData.CmdArgsDataTable		commands;				// Commandline switches
		private bool							modified;
		private string							StateFile = string.Empty;
		private Hashtable						videoMarker;
		#endregion

		#region project init
		public StateController()
		{
			this.InitializeApplication(true);
			this.CutPointModified+=new CutPointModifiedDelegate(this.OnCutPointModified);
		}

		public bool LoadProject(Stream cpfFile)
		{
			this.InitializeApplication(true);
			LoadProjectAction lpa	=new LoadProjectAction(cpfFile);
			ThreadControl pt		=new ThreadControl(lpa);
			// A result other than OK covers both a failure and a cancel. The error message appears
			// only while BasicPacketStream.KeepRunning is still set.
			if(pt.ShowDialog()!=DialogResult.OK)
			{
				if(BasicPacketStream.KeepRunning)
					MessageBox.Show(Resource.CurrentResource["PROJECT_ERROR"], Resource.CurrentResource["ERROR"]);
				return false;
			}

			StateData state					=lpa.State;
			Hashtable videoStreams			=lpa.VideoStreams;
			Hashtable audioStreams			=lpa.AudioStreams;
			this.videoMarker				=lpa.VideoMarker;
			this.commands					= state.CmdArgs;

			//Kommandozeilenswitches auswerten und entsprechend einstellen
			// muxmode und normalisierung
			if(this.commands != null && this.commands.Count > 0)
			{

				if(!this.commands[0].IsmuxResultNull())
					Settings.CurrentSettings.MuxingMode=this.commands[0].muxResult;

				if(!this.commands[0].IsNTSCDropFrameNull())
					Settings.CurrentSettings.UseNTSCDropFrame=this.commands[0].NTSCDropFrame;

				if(!this.commands[0].IscreateInfoNull())
					Settings.CurrentSettings.CreateInfoFile=this.commands[0].createInfo;

				if(!this.commands[0].IsFirstSequenceNull())
					Settings.CurrentSettings.FirstSequence=this.commands[0].FirstSequence;

				if(!this.commands[0].IsSeqEndCodeNull())
					Settings.CurrentSettings.SequenceEndCode=this.commands[0].SeqEndCode;

				if(!this.commands[0].IsmakeDVDCompliantNull())
					Settings.CurrentSettings.CreateDVDCompliantStream = this.commands[0].makeDVDCompliant;

				// A mux folder from the command line replaces the whole MRU path list with a
				// single entry.
				if(!this.commands[0].IsmuxFolderNull())
				{
					ArrayList tmpMRUs=new ArrayList();
					tmpMRUs.Add(this.commands[0].muxFolder);
					Settings.CurrentSettings.MRUMuxPathEntries=tmpMRUs;
				}

				if(!this.commands[0].IsRecalcBitrateNull())
					Settings.CurrentSettings.RecalcBitrate=this.commands[0].RecalcBitrate;
			}

			//Schnittpunkte eintragen
			foreach(StateData.CutElementsRow row in state.CutElements)
			{
				CutPoint cutPoint		=new CutPoint();
				// The cast assumes every video id used in a cut row is present in videoStreams. A
				// missing id gives a null stream, and the clamping below then throws.
				cutPoint.VideoStream	=(BasicVideoStream)videoStreams[row.refVideoFile];
				cutPoint.StartFrame		=row.StartPosition;
				cutPoint.EndFrame		=row.EndPosition;

				//sicherstellen, dass die schnittpunkte im gueltigen Bereich liegen
				if(cutPoint.StartFrame<0)
					cutPoint.StartFrame = 0;
				if(cutPoint.StartFrame>=cutPoint.VideoStream.PicturesCount)
					cutPoint.StartFrame = cutPoint.VideoStream.PicturesCount-1;
				if(cutPoint.EndFrame<0)
					cutPoint.EndFrame = 0;
				if(cutPoint.EndFrame>=cutPoint.VideoStream.PicturesCount)
					cutPoint.EndFrame = cutPoint.VideoStream.PicturesCount-1;

				//Edit-In auf I Frame ziehen, sofern noctg. und Cmdline switch gesetzt
				if(this.CmdSnapToCutPoints)
				{
					if(cutPoint.VideoStream.GetPicture(cutPoint.StartFrame).picture_coding_type!=(int)FrameType.I)
						cutPoint.StartFrame=((Mpeg12Video)cutPoint.VideoStream).CalculateNextFramePos(cutPoint.StartFrame, FrameType.I);
				
					//Edit-Out auf I oder P Frame ziehen
					if(cutPoint.VideoStream.GetPicture(cutPoint.EndFrame).picture_coding_type==(int)FrameType.B)
						cutPoint.EndFrame=((Mpeg12Video)cutPoint.VideoStream).CalculateNextFramePos(cutPoint.EndFrame, FrameType.P);
				}

				//die zugehoerigen Audiodaten holen
				ArrayList tmpAudioStreams		= new ArrayList();

				// Every audio row is looked up by its file id. An id that is missing from the
				// table adds a null entry to the list.
				foreach(StateData.cutAudioFilesRow rowAudio in row.GetcutAudioFilesRows())
					tmpAudioStreams.Add(audioStreams[rowAudio.refAudioFile]);
					
				// Each cut receives its own copy of the list, so later changes to tmpAudioStreams
				// or to other cuts' lists do not reach this one.
				cutPoint.AudioStreams	=(ArrayList)tmpAudioStreams.Clone();
				
				foreach(StateData.chapterFramesRow rowChapter in row.GetchapterFramesRows())
					cutPoint.AddChapter(rowChapter.FrameNr);

				Bitmap cutOutRaw =null;
				bool pictureFlag;
				// The thumbnail is decoded at the stored end position from the row, not at the
				// clamped or snapped EndFrame. When decoding fails, CutOutFrame keeps its default
				// value.
				if(VideoDecoder.GetPicture(cutPoint.VideoStream, ConversionType.Normal, row.EndPosition, ref cutOutRaw, out pictureFlag) == true )
					cutPoint.CutOutFrame=cutOutRaw;

				//..und alles in den container packen
				this.Cuts.Add(cutPoint);
			}

			//erste beste der ersten schnittpunkte in gui laden
			bool b_FirstVideo=true;
			Hashtable videoUsed = new Hashtable();
			foreach(CutPoint cut in this.Cuts)
			{
				if(!videoUsed.ContainsKey(cut.VideoStream))
					videoUsed.Add(cut.VideoStream, new ArrayList());
				ArrayList audioUsed = (ArrayList)videoUsed[cut.VideoStream];

				foreach(BasicAudioStream audioStream in cut.AudioStreams)
					if (audioUsed.Contains(audioStream) == false)
						audioUsed.Add(audioStream);
			}

			// The first video reuses the tab left by InitializeApplication, and every later one
			// opens a new tab first. Hashtable key order is not defined, so the order of the tabs
			// can differ from the order of the cuts.
			foreach(Mpeg12Video v in videoUsed.Keys)
			{
				if(!b_FirstVideo)
					CMMain.globalApplication.AddNewVideoTab();

				b_FirstVideo=false;
				// The VideoStream setter clears the audio list. The audio streams must therefore
				// be added after this assignment, otherwise they would be removed again.
				this.VideoStream=v;
				ArrayList audioUsed = (ArrayList)videoUsed[v];
				foreach(BasicAudioStream audio in audioUsed)
					this.AddAudioStream(audio);

				if(this.AudioVideoOpened != null)
					this.AudioVideoOpened(true,true,false);
			}
		
			//liste updaten
			if(this.Cuts.Count > 0)
				this.FireCutListModifiedEvent(0, true,false);

			// The position is reset to -1 before jumping to 0, so observers are notified even when
			// the current position already was 0.
			this.GoToVideoPositionForce(0);

			//sofern projektdatei (project file) geladen wurde
			if (cpfFile is FileStream)
			{
				this.SetStateFile(((FileStream)cpfFile).Name);
				this.SetModified(false);
			}

			return true;
		}

		/// <summary>Titlebar updaten</summary>
		/// <remarks>Fenstertitel anpassen, Taskbar updaten (Hinweis
		/// zu modified-Status)</remarks>
		public void SetStateFile(string s_File)
		{
			//sofern Param = null => alter Status wieder herstellen
			if(s_File == null)
				s_File=this.StateFile;
			else
				this.StateFile=s_File;

			//pathname abschneiden oder vollen pathname uebernehmen...
			if(!Settings.CurrentSettings.DisplayFullPathInformations)
				s_File=Path.GetFileName(s_File);

			// An empty name, as in a new project, is shown as the localized "NONAME" text.
			if(s_File.Length==0)
				s_File=Resource.CurrentResource["NONAME"];

			// The "*" suffix marks unsaved changes. The version text comes from the app.config
			// setting "Version.Text".
			string statusTitle=string.Format("{0} - {1}{2}", ConfigurationSettings.AppSettings["Version.Text"], s_File, this.IsModified?"*":"");

			//statuszeile updaten
			CMMain.globalApplication.Text = statusTitle;
		}

		/// <summary>Zeigt letzten Stand einer Aktion im Taskbar an</summary>
		/// <param name="s_Percent">Ausgabe im Titlebar</param>
		/// <remarks>Anzeige nur aktiv wenn fenster aktuell im Taskbar MINIMIERT ist</remarks>
		/// <example>BeispielAusgabe: MainForm_StreamInfo : 85%</example>
		public void SetTaskbarProgress(string s_Percent)
		{
			// The title is overwritten only while the window is minimized. The next SetStateFile
			// call restores the normal title.
			if(CMMain.globalApplication.WindowState==FormWindowState.Minimized)
			{
				//weissen platz ans anfang setzen...
				CMMain.globalApplication.Text = " " + s_Percent;
			}
		}
		#endregion

		#region save project
		public void SaveState(string FileName)
		{
			//initialisieren und so...
			StateData state		= new StateData();
			// File names are keyed without regard to case, so the same file written in two
			// different cases receives one id.
			Hashtable fileNames	= new Hashtable(new CaseInsensitiveHashCodeProvider(),
												new CaseInsensitiveComparer());
			//Zaehler
			int fileId=0;

			//das wichtigste zuerst: video
			fileNames[this.VideoStream.StreamName]=fileId++;
   
			//alle anderen streams (video aus schnittliste und audio)
			foreach(CutPoint item in this.Cuts)
				if(!fileNames.ContainsKey(item.VideoName)) 
					fileNames[item.VideoName]=fileId++;

			//speicher in projektdatei packen
			foreach(DictionaryEntry entry in fileNames)
			{
				StateData.usedVideoFilesRow row=state.usedVideoFiles.NewusedVideoFilesRow();
				row.FileID								= (int)entry.Value;
				row.FileName							= (string)entry.Key;
				state.usedVideoFiles.AddusedVideoFilesRow(row);

				// Markers are stored under lower-case names in CurrentMakerList, so the key is
				// lower-cased here as well.
				SortedList markers=(SortedList)this.videoMarker[((string)entry.Key).ToLower()];
				if(markers!=null)
					foreach(int pos in markers.Keys)
						state.VideoMarker.AddVideoMarkerRow(pos, row);
			}

			//alle audiostreams
			Hashtable UsedBasicAudioStreams = new Hashtable();
			foreach(CutPoint item in this.Cuts)
				foreach(BasicAudioStream stream in item.AudioStreams)
					if(!UsedBasicAudioStreams.ContainsKey(stream)) 
						UsedBasicAudioStreams[stream]=fileId++;

			//in projektdatei schreiben
			foreach(DictionaryEntry entry in UsedBasicAudioStreams)
				state.usedAudioFiles.AddusedAudioFilesRow((int)entry.Value, ((BasicAudioStream)entry.Key).StreamName, ((BasicAudioStream)entry.Key).StartDelay);

			//aktuell ausgewaehlte file-verknuepfung speichern
			StateData.CurrentFilesRow currentFilesRow =state.CurrentFiles.AddCurrentFilesRow( (int)fileNames[this.VideoStream.StreamName] );

			//ausgewaehlte audiofiles
			foreach (BasicAudioStream streamaw in this.AudioStreams)
				if (UsedBasicAudioStreams.ContainsKey(streamaw))
					state.currentAudioFiles.AddcurrentAudioFilesRow((int)UsedBasicAudioStreams[streamaw], currentFilesRow);

			//jetzt alle schnittpunkte sichern...
			foreach (CutPoint cutPoint in this.Cuts)
			{
				StateData.CutElementsRow row =state.CutElements.AddCutElementsRow((int)fileNames[cutPoint.VideoName], cutPoint.StartFrame, cutPoint.EndFrame);
				
				//relation zwischen cutelemnts und audios
				foreach (BasicAudioStream stream in cutPoint.AudioStreams)
					state.cutAudioFiles.AddcutAudioFilesRow((int)UsedBasicAudioStreams[stream], row);

				//relation zwischen cutelement und Kapitelinfos
				foreach (int chapter in cutPoint.ChapterItems)
					state.chapterFrames.AddchapterFramesRow( chapter, row);
			}

			//speichern
			state.WriteXml(FileName);

			// The state file name and the modified flag change only after WriteXml has returned.
			// If writing throws, the project stays marked as modified.
			this.SetStateFile(FileName);
			this.SetModified(false);
		}
		#endregion

		#region audio/video stream handling
		public void SetActiveVideoTab(Control i_SelectedCtrl)
		{
			StreamInfoCtrl.SetActiveVideoTab(i_SelectedCtrl);

			//wurde der video player abgeschossen wird oben ein tollip angezeigt, unten
			//aber nix ausgewaehlt -> streaminfo laden...
			//nach sich ziehen

			if(this.VideoStream == null)
			{
				this.InitializeApplication(false);
				return;
			}
			//else

			//wenn ich bis hier her komme, ist ein stream definitiv da => aufrufen
			if(this.AudioVideoOpened != null)
				this.AudioVideoOpened(true, true, true);

			//... die scrollpos ist noch aktuell => einfach wieder zur checken...
			this.GoToVideoPositionForce(this.CurrentVideoPosition);
		}

		public Mpeg12Video VideoStream
		{
			get { return (Mpeg12Video)StreamInfoCtrl.Streams.VideoStream; }
			// Setting a video always drops the audio selection and builds a new decoder. A null
			// video leaves no decoder.
			set
			{
				StreamInfoCtrl.Streams.VideoStream=value;
				StreamInfoCtrl.Streams.AudioStreams.Clear();
				StreamInfoCtrl.Streams.CurrentDecoder=(value==null?null:VideoDecoder.Create(value, ConversionType.Normal));
			}
		}
		public ArrayList AudioStreams
		{
			get { return StreamInfoCtrl.Streams.AudioStreams; }
			set { StreamInfoCtrl.Streams.AudioStreams=value; }
		}
		public BasicAudioStream AudioStream(int index) { return (BasicAudioStream)this.AudioStreams[index]; }
		public void AddAudioStream(BasicAudioStream audioStream) { this.AudioStreams.Add(audioStream); }
		/// <summary>
		/// A fresh table is returned. When keys collide, audio entries overwrite video entries, and
		/// a later audio stream overwrites an earlier one.
		/// </summary>
		public Hashtable InterestingStreamPoints
		{
			get
			{
				Hashtable t = new Hashtable();
				if(this.VideoStream!=null)
					foreach(DictionaryEntry e in this.VideoStream.InterestingStreamPoints)
						t[e.Key]=e.Value;

				foreach(BasicAudioStream stream in this.AudioStreams)
					foreach(DictionaryEntry e in stream.InterestingStreamPoints)
						t[e.Key]=e.Value;
				return t;
			}
		}
		#endregion

		#region cutlist editing
		public CutList Cuts
		{
			get { return this.cuts; }
			set { this.cuts=value; }
		}
		#endregion

		#region states management
		/// <summary>TRUE wenn sich was im gui geaendert hat</summary>
		/// <remarks>
		/// muss gesetzt werden wenn:
		/// neuer schnittpunkt angelegt
		/// schnittpunkt nachtraeglich editiert wird
		/// sich die schnittliste aendert
		/// (delegate->CutPointModified)
		/// </remarks>
		public bool IsModified
		{
			get { return this.modified; }
		}
		/// <summary>modified-Statusflag setzen</summary>
		/// <param name="val">Status</param>
		/// <remarks>
		/// Einziger Ort wo das Statusflag gesetzt werden soll
		/// setzt automatisch die Statuszeile auf neuen stand
		/// </remarks>
		internal void SetModified(bool val)
		{
			this.modified=val;
			this.SetStateFile(null); //behaelt alten Dateinamen bei, regt aber Titlebarupdate an
		}

		public VideoDecoder CurrentDecoder { get { return StreamInfoCtrl.Streams.CurrentDecoder; } }
		public string StateFileName { get { return StateFile; } }

		public string CmdOutFile
		{
			get
			{
				if(this.commands != null && this.commands.Count > 0 && !this.commands[0].IsOutFileNull())
					return this.commands[0].OutFile;
				//else
				return "";
			}
		}
		/// <summary>
		/// Cutting requires a non-empty output file. CmdCutAudio is false whenever CmdCut is true,
		/// so the two modes exclude each other.
		/// </summary>
		public bool CmdCut
		{
			get
			{
				return (	this.commands != null &&
					this.commands.Count > 0 &&
					!this.commands[0].IscutNull() &&
					this.CmdOutFile != "" &&
					this.commands[0].cut);
			}
		}
		public bool CmdCutAudio
		{
			get
			{
				return (	this.commands != null &&
					this.commands.Count > 0 &&
					!this.commands[0].IscutAudioNull() &&
					this.CmdOutFile != "" &&
					this.CmdCut==false &&
					this.commands[0].cutAudio);
			}
		}
		/// <summary>
		/// The unattended and close-app switches take effect only together with one of the cut
		/// modes.
		/// </summary>
		public bool CmdUnattended
		{
			get
			{
				if (this.commands != null &&
					this.commands.Count > 0 &&
					!this.commands[0].IsunattendedNull())
				{
					if(this.CmdCut || this.CmdCutAudio)
						return this.commands[0].unattended;
				}
				return false;
			}
		}
		public bool CmdCloseApp
		{
			get
			{
				if(this.commands != null &&
					this.commands.Count > 0 &&
					!this.commands[0].IscloseAppNull())
				{
					if(this.CmdCut || this.CmdCutAudio)
						return this.commands[0].closeApp;
				}
				return false;
			}
		}
		private bool CmdSnapToCutPoints
		{
			get
			{
				return (	this.commands != null &&
					this.commands.Count > 0 &&
					!this.commands[0].IssnapToCutPointsNull() &&
					this.commands[0].snapToCutPoints);
			}
		}

		#region set default values
		public event SetDefaultsDelegate	SetDefaults;
		/// <summary>
		/// Passing true clears the tabs, the cuts, the commands and the markers, and resets the
		/// title. Passing false only notifies the SetDefaults listeners.
		/// </summary>
		public void InitializeApplication(bool b_NewProject)
		{
			if (b_NewProject)
			{
				CMMain.globalApplication.RemoveAllVideoTabs();
				
				this.cuts = new CutList();
				this.commands = null;
				this.modified = false;

				//Standardvorgaben (general)
				this.SetStateFile("");
				// SetModified(false) runs once more after modified was already cleared. It makes
				// the title reflect the cleared flag.
				this.SetModified(false);

				//Problem: Wenn der user gleichzeitg projekte laedt,
				//stimmt die Tabsheet-Reihenfolge nicht mit der videoMarker-Reihenfolge ueberein...
				this.videoMarker=new Hashtable();
			}

			//deffered (wg. streaminfo.cs)
			if(this.SetDefaults!=null)
				this.SetDefaults(b_NewProject);
		}
		#endregion

		#endregion

		#region load video & audio
		//auslesen von video-streams wurde ausgelagert nach abstracte Klasse "Mpeg12Video.cs", "Mpeg12Audio.cs"
		public event AudioVideoOpenedDelegate AudioVideoOpened;
		public DialogResult LoadAudioAndVideo(string videoFile, ArrayList audioFiles)
		{
			//Ersetzen der alten Video(!)-dateien
			LoadAVstreamAction   lPerform=new LoadAVstreamAction(videoFile, audioFiles );
			ThreadControl  pt       =new ThreadControl(lPerform);
			DialogResult dr= pt.ShowDialog();
			
			// A new video discards the cut that was being edited. The loaded audio streams are
			// added in either case, even after a cancel.
			if (lPerform.VideoStream != null)
			{
				this.VideoStream=(Mpeg12Video)lPerform.VideoStream;

				//wenn neuen video geladen wird, muss logischerweise der letzte cut weg
				this.CurrentCut	= new CutPoint();
			}

			//dem Objekt die zu streamenden audiodaten zuweisen
			foreach(BasicAudioStream audio in lPerform.AudioStreams)
				this.AddAudioStream(audio);

			//listbox mit audioinformationen abfuellen
			if(this.AudioVideoOpened != null)
				this.AudioVideoOpened(true,true,false);

			this.GoToVideoPositionForce(0);

			//Hinweis: kann auch bei Abbruch des Anwenders vorkommen ("cancel" gedrueckt)
			//dialogResult liefert allerdings die richtige Ausgabe
			return dr;
		}
		#endregion

		#region load&merge audio streams to single video clip
		public void AdjustSelectedAudioDelay()
		{
			if (this.SelectedAudioIndex != -1)
			{
				BasicAudioStream selectedBAS=this.AudioStream(this.SelectedAudioIndex);
				AudioStartDelay dlg=new AudioStartDelay();
				dlg.AudioFileName= Path.GetFileName(selectedBAS.StreamName);
				dlg.StartDelay=selectedBAS.StartDelay;
				if (dlg.ShowDialog()==DialogResult.OK)
				{
					selectedBAS.StartDelay=dlg.StartDelay;

					//CutPoints urspruenglichen stand wieder herstellen, neu berechnen, dann meldung an Observer
					//alle cuts muessen geupdated werden...
					this.FireCutListModifiedEvent(-1,true,false);
					
					//update audioliste
					if(this.AudioVideoOpened!=null)
						this.AudioVideoOpened(false, true, true);
				}
			}
		}

		/// <summary>
		/// An out-of-range UI selection falls back to 0. The result is -1 only when no audio is
		/// loaded.
		/// </summary>
		public int SelectedAudioIndex
		{
			get
			{
				if (this.AudioStreams.Count>0)
				{
					int index=StreamInfoCtrl.Streams.SelectedAudioIndex;
					if (index<0 || index>=this.AudioStreams.Count)
						return 0;
					else 
						return index;
				}
				else
					return -1;
			}
			set { StreamInfoCtrl.Streams.SelectedAudioIndex=value; }
		}

		public void MoveSelectedAudioUp()
		{
			// The selection moves together with the stream, so it stays on the same audio file
			// after the swap.
			if (this.SelectedAudioIndex > 0)
			{
				BasicAudioStream selectedAS=this.AudioStream(this.SelectedAudioIndex);
				this.AudioStreams[this.SelectedAudioIndex]=this.AudioStreams[this.SelectedAudioIndex-1];
				this.AudioStreams[this.SelectedAudioIndex-1]=selectedAS;

				this.SelectedAudioIndex = this.SelectedAudioIndex - 1;

				if (this.AudioVideoOpened != null)
					this.AudioVideoOpened(false,true,true);
			}
		}

		public void MoveSelectedAudioDown()
		{
			// When no audio is loaded, the index is -1 and the count is 0. The condition -1 < -1
			// then fails, so nothing moves.
			if (this.SelectedAudioIndex < this.AudioStreams.Count - 1)
			{
				BasicAudioStream selectedAS=this.AudioStream(this.SelectedAudioIndex);
				this.AudioStreams[this.SelectedAudioIndex] = this.AudioStreams[this.SelectedAudioIndex+1];
				this.AudioStreams[this.SelectedAudioIndex+1] = selectedAS;

				this.SelectedAudioIndex = this.SelectedAudioIndex + 1;

				if (this.AudioVideoOpened != null)
					this.AudioVideoOpened(false,true,true);
			}
		}

		public void DeleteSelectedAudio()
		{
			if (this.SelectedAudioIndex != -1)
			{
				this.AudioStreams.RemoveAt(this.SelectedAudioIndex);

				if (this.AudioVideoOpened != null)
					this.AudioVideoOpened(false,true,false);
			}
		}
		#endregion

		#region video player navigation&control
		//handler im Display werten evt. vergangene Videoposition aus, Rueckgabe wird nicht ueberprueft
		// => return type weggelassen (bzw. void)
		public int CurrentVideoPosition { get { return StreamInfoCtrl.Streams.CurrentVideoPosition; } }
		public event VideoPositionUpdatedDelegate VideoPositionUpdated;
		/// <summary>
		/// The stored position is set to -1 so that the equality check in GoToVideoPosition cannot
		/// skip the notification.
		/// </summary>
		private void GoToVideoPositionForce(int position)
		{
			//hack: CurrentVideoPosition anpassen, da intern sonst nichts mit GoToVideoPosition passieren wuerde
			StreamInfoCtrl.Streams.CurrentVideoPosition=-1;
			this.GoToVideoPosition(position);
		}
		public void GoToVideoPosition(int position)
		{
			//kein stream, kein Jump
			if(this.VideoStream == null)
				return;
			
			//wenn position out of bounds => oben oder unten "anstossen"
			position = Math.Max(0, Math.Min(position, this.VideoStream.PicturesCount-1));
			
			//aktuelle position abfragen
			//keine aenderung => abbruch
			if(position == this.CurrentVideoPosition)
				return;

			//setzen und durchschiessen..., einziger punkt wo die pos gesetzt wird
			StreamInfoCtrl.Streams.CurrentVideoPosition=position;
			if(this.VideoPositionUpdated != null)
				this.VideoPositionUpdated(position);
		}

		/// <summary>
		/// A Next or Prev search result is passed through GoToVideoPosition, so it is clamped as
		/// well. A custom step past either end stops at the first or last picture.
		/// </summary>
		public void MoveToPicture(Navigation nav)
		{
			switch (nav)
			{
				case Navigation.NextIFrame:
					this.GoToVideoPosition(this.VideoStream.CalculateNextFramePos(this.CurrentVideoPosition, FrameType.I));
					break;
				case Navigation.NextPFrame:
					this.GoToVideoPosition(this.VideoStream.CalculateNextFramePos(this.CurrentVideoPosition, FrameType.P));
					break;
				case Navigation.NextBFrame:
					this.GoToVideoPosition(this.VideoStream.CalculateNextFramePos(this.CurrentVideoPosition, FrameType.B));
					break;
				case Navigation.PrevIFrame:
					this.GoToVideoPosition(this.VideoStream.CalculatePrevFramePos(this.CurrentVideoPosition, FrameType.I));
					break;
				case Navigation.PrevPFrame:
					this.GoToVideoPosition(this.VideoStream.CalculatePrevFramePos(this.CurrentVideoPosition, FrameType.P));
					break;
				case Navigation.PrevBFrame:
					this.GoToVideoPosition(this.VideoStream.CalculatePrevFramePos(this.CurrentVideoPosition, FrameType.B));
					break;
				case Navigation.NextCustomStep:
					this.GoToVideoPosition(this.CurrentVideoPosition + Settings.CurrentSettings.CustomPlacementStep);
					break;
				case Navigation.PrevCustomStep:
					this.GoToVideoPosition(this.CurrentVideoPosition - Settings.CurrentSettings.CustomPlacementStep);
					break;
			}
		}

		//beim abspielen von Video, die aktuell abgespielte Position uebermitteln
		public event VideoPositionUpdatedDelegate VideoPlayPositionUpdated;
		public void UpdateVideoPlayPosition(int currentPosition)
		{
			//sonst nur durchschiessen...
			if (this.VideoPlayPositionUpdated != null)
				this.VideoPlayPositionUpdated(currentPosition);
		}
		#endregion

		#region current cutpoint
		/// <summary>kann NULL sein</summary>
		public event CurrentCutModifiedDelegate CurrentCutModified;
		public CutPoint CurrentCut
		{
			get { return StreamInfoCtrl.Streams.CurrentCut; }
			set
			{ 
				StreamInfoCtrl.Streams.CurrentCut=value;
				if(this.CurrentCutModified != null)
					this.CurrentCutModified();
			}
		}
		public void SetCurrentCutStartFrame(int frameNr)
		{
			this.CurrentCut.StartFrame=frameNr;
			if(this.CurrentCutModified != null)
				this.CurrentCutModified();
		}
		public void SetCurrentCutEndFrame(int frameNr)
		{
			this.CurrentCut.EndFrame=frameNr;
			if(this.CurrentCutModified != null)
				this.CurrentCutModified();
		}

		//currentCutOut
		public event CurrentCutOutModifiedDelegate CurrentCutOutModified;
		public CutPoint CurrentCutOut
		{
			get { return StreamInfoCtrl.Streams.CurrentCutOut; }
			set
			{ 
				StreamInfoCtrl.Streams.CurrentCutOut=value;
				if(this.CurrentCutOutModified != null)
					this.CurrentCutOutModified();
			}
		}

		/// <summary>
		/// The thumbnail is decoded into the existing bitmap reference. A failed decode is not
		/// checked.
		/// </summary>
		public void SetCurrentCutOutEndFrame(int frameNr)
		{
			//Schnittpunkt....
			this.CurrentCutOut.EndFrame=frameNr; 

			//thumb nachladen
			Bitmap cutOutFrame = this.CurrentCutOut.CutOutFrame;
			bool pictureFlag;
			VideoDecoder.GetPicture(this.CurrentCutOut.VideoStream, ConversionType.Normal, frameNr, ref cutOutFrame, out pictureFlag);
			
			//thumb im current cut video player etc. aktualisieren
			if(this.CurrentCutOutModified != null)
				this.CurrentCutOutModified();

			//wenn der user den CUTOUT anpasst, UND cutout gleichzeitig current cut ist,
			//muss er ausserdem die anderen punkte auch mit anpassen
			if (this.CurrentCut == this.CurrentCutOut)
			{
				if(this.CurrentCutModified != null)
					this.CurrentCutModified();
			}

			//anderenfalls nur den i-ten cutpoint updaten
			else
			{
				//CutOut nach oben durchreichen, Aktuellen CutOut an Observer weiterreichen!
				int selectedIndex=-1;
				for (int i=0; i<this.Cuts.Count; i++)
				{
					if (this.Cuts[i] == this.CurrentCutOut)
						selectedIndex= i;
				}
				
				this.FireCutListModifiedEvent(selectedIndex, true, true);
			}
		}
		#endregion

		#region chapters 
		public void AutoCreateChapters()
		{
			if(this.Cuts.Count > 0)
			{
				this.Cuts.AutoCreateChapters(Settings.CurrentSettings.AutoChaptersValue);
				this.FireCutListModifiedEvent(-1, false, false);
			}
		}

		public void RemoveChapter(CutPoint cp, int frameNr)
		{
			cp.RemoveChapter(frameNr);
			this.FireCutListModifiedEvent(-1,false, false);
		}
		#endregion

		#region cut editing
		public event CutPointModifiedDelegate CutPointModified;
		/// <summary>
		/// Passing refresh=true recomputes the audio cut positions of every cut before observers
		/// hear about the change. The handler registered in the constructor also sets the modified
		/// flag.
		/// </summary>
		private void FireCutListModifiedEvent(int selectedCutIndex, bool refresh, bool cutOutOnly)
		{
			//nur wenn param refresh=TRUE
			if (refresh)
				this.Cuts.RecalculateAudioCuts();

			//aendert es sich hat verschiedene gruende:
			//neuer cutpoint wurde eingetragen in die schnittliste
			//es wurde was am aktuellen schnittpunkt geaendert, dann ist das objekt auch in der liste
			if (this.CutPointModified != null)
				this.CutPointModified(selectedCutIndex, cutOutOnly);
		}

		//add new cutpoint to cutlist
		public void AddToCutList(CutPoint cp)
		{
			// LastCutListPosition puts an edited or duplicated cut back in its old slot. Any value
			// outside the list appends the cut. Resetting it to -1 afterwards prevents a later add
			// from reusing that slot.
			int index = cp.LastCutListPosition;
			if (index < 0 || index >= this.cuts.Count)
			{
				this.Cuts.Add(cp);
				index = this.Cuts.Count-1;
			}
			else
			{
				this.Cuts.Insert(index, cp);
			}
			
			//letzte position zuruecksetzen
			cp.LastCutListPosition = -1;
			//neuen currentcut zuweisen, vorher muss aufrufer schon struct in alte liste verschieben
			this.CurrentCut=new CutPoint();
			
			//Listbox updaten
			this.FireCutListModifiedEvent(index, true, false);
		}

		//cut edit features
		public bool MoveCutUp(int selectedCutIndex)
		{
			//nur sinnvoll wenn noch kandidaten da sind...
			if (selectedCutIndex>0 && selectedCutIndex < this.Cuts.Count)
			{
				//"Tausch" durchfuehren (ueber kleine temporaere Variable)
				CutPoint temp=this.Cuts[selectedCutIndex];
				this.Cuts[selectedCutIndex]=this.Cuts[selectedCutIndex-1];
				this.Cuts[selectedCutIndex-1]=temp;
				
				//cutlist updaten, Elemente "ordentlich" einsortieren!
				this.FireCutListModifiedEvent(selectedCutIndex-1, true, false);
				return true;
			}
			else 
				return false;
		}

		public bool MoveCutDown(int selectedCutIndex)
		{
			//nur sinnvoll wenn noch kandidaten da sind...
			if (selectedCutIndex>=0 && selectedCutIndex < this.Cuts.Count-1)
			{
				//"Tausch" durchfuehren (ueber kleine temporaere Variable)
				CutPoint temp=this.Cuts[selectedCutIndex];
				this.Cuts[selectedCutIndex]=this.Cuts[selectedCutIndex+1];
				this.Cuts[selectedCutIndex+1]=temp; 
				
				//cutlist updaten, Elemente "ordentlich" einsortieren!
				this.FireCutListModifiedEvent(selectedCutIndex+1, true, false);
				return true;
			}
			else 
				return false;
		}

		/// <summary>
		/// The cut leaves the list and becomes the current cut. AddToCutList then puts it back at
		/// LastCutListPosition. Video and audio are switched before DeleteCut so that the view
		/// matches the cut.
		/// </summary>
		public bool EditCut(int selectedCutIndex)
		{
			if (selectedCutIndex >= 0 && selectedCutIndex < this.Cuts.Count)
			{
				//eventuell Videofile wechseln muss durchgereicht werden, sonst fehlt der richtige
				//stream bei den richtigen audiostreams in der liste!
				if(this.VideoStream.StreamName.ToLower() != this.Cuts[selectedCutIndex].VideoStream.StreamName.ToLower() && this.MarkerChanged != null)
					this.MarkerChanged();

				this.VideoStream=(Mpeg12Video)this.Cuts[selectedCutIndex].VideoStream;
				// A clone is used so that editing the audio list of the current cut does not
				// change the stored list.
				this.AudioStreams=(ArrayList)this.Cuts[selectedCutIndex].AudioStreams.Clone();

				//listbox und video player(thumbs) updaten
				if(this.AudioVideoOpened != null)
					this.AudioVideoOpened(true,true,true);

				//Aktuellen Schnittpunkt besorgen
				this.CurrentCut=this.Cuts[selectedCutIndex];
				this.CurrentCut.LastCutListPosition = selectedCutIndex;

				//Schnittpunkt aus der schnittliste rausnehmen
				this.DeleteCut(selectedCutIndex);

				//die thumbs wiederherstellen, sofern sie schon vorhanden waren
				this.CurrentCutOut=this.CurrentCut;

				//an Position des StartFrames wecheln
				this.GoToVideoPositionForce(this.CurrentCut.StartFrame);
				return true;
			}

			return false;
		}

		public void DuplicateCut(int selectedCutIndex)
		{
			if (selectedCutIndex >= 0 && selectedCutIndex < this.Cuts.Count)
			{
				//neuen Cutpoint..., "kopieren"
				CutPoint tmpCp=new CutPoint();
				CutPoint orgCp=this.Cuts[selectedCutIndex];
				tmpCp.VideoStream=orgCp.VideoStream;
				tmpCp.StartFrame=orgCp.StartFrame;
				tmpCp.EndFrame=orgCp.EndFrame;
				// A cut without a thumbnail gives a duplicate without one. The bitmap and the audio
				// list are copied, so the two cuts do not share them, but chapters are not copied.
				if(orgCp.CutOutFrame!=null)
					tmpCp.CutOutFrame=(Bitmap)orgCp.CutOutFrame.Clone();
				tmpCp.AudioStreams=(ArrayList)orgCp.AudioStreams.Clone();
				// Placing the duplicate at the next index puts it directly below the original.
				tmpCp.LastCutListPosition = selectedCutIndex+1;
				
				//add modified cut point to list
				this.AddToCutList(tmpCp);
			}
		}

		public bool DeleteCut(int selectedCutIndex)
		{
			//ungueltig!
			if(selectedCutIndex<0 || selectedCutIndex>=this.Cuts.Count)
				return false;
			//else
			
			//neu....
			this.Cuts.RemoveAt(selectedCutIndex);

			//currentCutOut einstellen!!!
			//wenn ich hier den letzten cut in der liste entferne, dann muss der
			// currentCutOut auf den neuen letzten gesetzt werden!
			if( selectedCutIndex>0 )
				this.CurrentCutOut	= this.Cuts[selectedCutIndex-1];
			else
				//keine Muster mehr in der Cutlist...
				this.CurrentCutOut = new CutPoint();

			this.FireCutListModifiedEvent(selectedCutIndex-1, true, false);

			return true;
		}
		#endregion

		#region time line selection
		public event CutListSelChangedDelegate	CutListSelectionChanged;
		public void ReportCutListSelection(ArrayList selectedIndices)
		{
			if(this.CutListSelectionChanged!=null)
				this.CutListSelectionChanged(selectedIndices);
		}
		#endregion

		#region other properties & methods
		/// <summary>prueft, ob das aktuelle Video aus der Cutlist verwendet wird</summary>
		/// <returns>FALSE = Abbruch, TRUE = kann normal weitermachen</returns>
		/// <remarks>
		/// instanzwechsel vom VideoStream, wenn aktive cuts...
		/// sonst wuerde gui und liste auseinenanderlaufen...
		/// =>gui auf neuestes video einstellen
		/// Jump auf neues video, wenn alte vids im cutlist positioniert wurden
		/// Achtung: Proggy friert sonst ein!
		/// </remarks>
		public bool CheckVideoInUse()
		{
			if(this.VideoStream==null)
				return true;

			//aktuell geladenes Video
			string curVideoName=this.VideoStream.StreamName;
			bool videoFileFound = false;
			foreach (CutPoint cp in this.Cuts)
				if (String.Compare(cp.VideoStream.StreamName, curVideoName, true) == 0)
					videoFileFound = true;

			// File not found => return
			if (videoFileFound == false)
				return true;
			//else

			//ja also wohl, dann fragen,at er sich sicher ist
			{
				string msg=String.Format(Resource.CurrentResource["VIDEO_USED_IN_CUTLIST"], Path.GetFileName(curVideoName));
				DialogResult result = MessageBox.Show(msg,
					ConfigurationSettings.AppSettings["Version.Text"],
					MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, 
					MessageBoxDefaultButton.Button2);

				//Abbruch kann an dieser Stelle vom Anwender gewuenscht sein
				if (result == DialogResult.Cancel)
					return false;
				//else
			}

			//wenn ich hier ankomme waehlt der user "OK" bei der obigen Meldung
			//=> Video aus der Schnittliste entfernen, Schnittliste festlegen
			int minIndexToUpdate=0;
			// The index advances only when nothing was removed, because RemoveAt shifts the
			// following cuts down into slot i.
			for (int i=0; i<this.Cuts.Count; )
			{
				CutPoint cp=this.Cuts[i];
				if(string.Compare(cp.VideoStream.StreamName, curVideoName, true)==0)
				{
					//Schnittpunkt mit video aus Schnittliste entfernen
					this.CurrentCutOut	= null;
					this.Cuts.RemoveAt(i);
					minIndexToUpdate=i-1;
				}
				else
					i++;
			}

			//schnittliste updaten
			this.FireCutListModifiedEvent(Math.Max(0, minIndexToUpdate),true,false);
			return true;
		}
		#endregion

		#region create chapter
		/// <summary>erzeugt einen Schnitt inkl marker</summary>
		/// <param name="frameNr">Position, an der der Schnitt erzeugt werden soll</param>
		/// <remarks>wird nur von frmStreaminfo aus aufgerufen, dh position
		/// liegt in dem stream+frame</remarks>
		public void CreateChapter(int frameNr)
		{
			// A start frame of -1 means no current cut has been started, so the chapter goes only
			// to listed cuts that contain the frame.
			if(this.CurrentCut.StartFrame!=-1)
				this.CurrentCut.AddChapter(frameNr);

			foreach(CutPoint cp in this.Cuts)
				if(string.Compare(cp.VideoName, this.VideoStream.StreamName ,true)==0)
					if(cp.StartFrame<=frameNr && frameNr<= cp.EndFrame)
						cp.AddChapter(frameNr);
			this.FireCutListModifiedEvent(-1,false,false);
		}
		#endregion

		#region enable/disable gui
		/// <summary>Event: gui en/disablen</summary>
		public event GuiEnabledDelegate GuiEnabled;
		public void EnableGui(Control sender, bool b_Enable)
		{
			if(this.GuiEnabled!=null)
				this.GuiEnabled(sender, b_Enable);
		}
		#endregion

		#region settings management
		public event SettingsChangedDelegate SettingsChanged;
		public void CallSettings(Settings.GUIPresetData currentGUIdata)
		{
			SettingsDialog dlg=new SettingsDialog(currentGUIdata);
			if(dlg.ShowDialog()==DialogResult.OK)
			{
				//cutlist speichrstand anpassen bei hauptaenderung..., einstellung zuletzt geaendert..., oder so...:
				this.SetModified(this.IsModified);

				//infos an interessierte weiterreichen...
				if(this.SettingsChanged!=null)
					this.SettingsChanged();
			}
		}
		#endregion

		#region quick jump
		public void CallQuickJump()
		{
			using(QuickJump2 dlg=new QuickJump2(this.VideoStream, this.CurrentVideoPosition, Settings.CurrentSettings.SecQuickJumpStep))
			{
				if(dlg.ShowDialog()==DialogResult.OK)
					this.GoToVideoPosition(dlg.NewPosition);

				foreach(int pos in dlg.Marker)
					this.SetMarker(pos);
			}
		}
		#endregion

		#region cutting & muxing
		public void ProcessCut(CutList actionList, string videoDestFileName, bool shutdown, bool unattended)
		{
			// Encode mode requires a configured encoder, otherwise nothing is cut.
			if (Settings.CurrentSettings.EncodeMode && Settings.CurrentSettings.UsedEncoderInfo == null)
			{
				MessageBox.Show(Resource.CurrentResource["NO_ENCODER"], Resource.CurrentResource["ERROR"] );
				return;
			}

			ProcessCutAction pAction = new ProcessCutAction(actionList, videoDestFileName, false, this);
			ThreadControl  pt      = new ThreadControl(pAction);
			DialogResult dr        = pt.ShowDialog();
			if (dr == DialogResult.OK)
			{
				//start muxing
				if (Settings.CurrentSettings.MuxingMode)
				{
					// The mux target takes the first elementary file's name with the ".mpg"
					// extension. Adding it to VideoFiles is why the delete loop skips ".mpg"
					// files.
					pAction.VideoFiles.Add(Path.Combine(Settings.CurrentSettings.MuxOutputFolder, Path.GetFileNameWithoutExtension((string)pAction.VideoFiles[0]) + ".mpg"));
					// The first cut's first sequence tells the muxer whether a sequence extension
					// exists.
					MuxOutputAction mAction = new MuxOutputAction(pAction.VideoFiles, pAction.AudioFiles, pAction.ChapterFiles, ((Mpeg12Video)(actionList[0].VideoStream)).Sequence0.sequence_extension_exist, this);
					ThreadControl mpt = new ThreadControl(mAction);
					if (mpt.ShowDialog() == DialogResult.OK && Settings.CurrentSettings.OnMuxDeleteES)
					{
						foreach (string filename in pAction.VideoFiles)
						{
							if (Path.GetExtension(filename).ToLower() != ".mpg")
							{
								File.Delete(filename);
								File.Delete(filename+".info");
							}
						}

						foreach (string filename in pAction.AudioFiles)
						{
							File.Delete(filename);
						}
					}
				}

				//shutdown
				if (shutdown)
				{
					// Set Modified to false, to avoid messageboxes after cutting
					this.SetModified(false);

					//Close Software
					CMMain.globalApplication.Close();
				}
			}
		}

		public void CutAudioOnly(string CutFileNameWOExt)
		{
			ProcessCutAction pAction = new ProcessCutAction(this.Cuts, CutFileNameWOExt, true, this);
			ThreadControl  pt      = new ThreadControl(pAction);
			DialogResult dr        = pt.ShowDialog();
		}
		#endregion

		#region previews
		#region preview video all
		public void PreviewAll()
		{
			using (PlayBack dlg=new PlayBack())
			{
				//add CurrentCut, if is specified
				CutList displayList=new CutList();
				foreach (CutPoint cp in this.cuts)
					displayList.Add(cp);

				// An unfinished current cut is previewed only when both of its ends are set, and
				// it takes the audio selection as it is now.
				if (this.CurrentCut.StartFrame != -1 && this.CurrentCut.EndFrame != -1)
				{
					this.CurrentCut.AudioStreams = (ArrayList)this.AudioStreams.Clone();
					displayList.Add(this.CurrentCut);
					dlg.addCurrentCut = true;
				}

				// Media types are taken from the first cut only. This throws when the list is
				// empty.
				dlg.VideoFilesType = GUIHelper.BasicPacketStream2FilterMediaType(displayList[0].VideoStream);
				for (int i=0; i<displayList[0].AudioStreams.Count; i++)
					dlg.AudioFilesTypes.Add(GUIHelper.BasicPacketStream2FilterMediaType((BasicPacketStream)displayList[0].AudioStreams[i]));

				//list = schnittliste
				GeneratePreviewAction pAction = new GeneratePreviewAction(dlg.VideoFiles, dlg.AudioFiles, this, true, true, displayList);
				ThreadControl  pt      = new ThreadControl(pAction);

				//eintraege des leftmargin-preview sollen entfernt werden...
				if (pt.ShowDialog() == DialogResult.OK)				
					dlg.ShowDialog(CMMain.globalApplication);

				// Temporary files are removed even when generation was cancelled.
				DeletePreviewTempFiles(dlg);
			}
		}

		private void DeletePreviewTempFiles(PlayBack play)
		{
			ArrayList filesToDelete	= new ArrayList();
			foreach (string filename in play.VideoFiles)
			{
				try
				{
					// Every file that shares a preview video's base name in its directory is
					// collected, whatever its extension, under its own name (a case-sensitive file
					// system finds no lower-cased one). Errors for a directory are ignored.
					foreach(string tempFile in Directory.GetFiles(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename) + ".*"))
						if(filesToDelete.Contains(tempFile)==false)
							filesToDelete.Add(tempFile);
				}
				catch{}
			}

			foreach (StringCollection audios in play.AudioFiles)
				foreach (string filename in audios)
					if (filename != String.Empty && filesToDelete.Contains(filename) == false)
						filesToDelete.Add(filename);
			
			foreach(string file in filesToDelete)
				File.Delete(file);
		}
		#endregion

		#region preview selection
		public void PreviewSelectedCut(int selectedCutIndex)
		{
			//get file Types for media streams ...
			using (PlayBack play = new PlayBack())
			{
				play.firstCutNr = selectedCutIndex;

				// The current cut is appended only after the last listed cut. The right margin is
				// shown only when nothing follows the selected cut.
				play.addCurrentCut = (this.CurrentCut.StartFrame != -1 &&
					this.CurrentCut.EndFrame != -1 &&
					play.firstCutNr == this.cuts.Count - 1);

				play.showLeftMargin = false;
				play.showRightMargin = false;

				// The preview covers the neighbours of the selected cut, so the transitions into
				// and out of it can be seen.
				CutList list = new CutList();
				//von 0 bis (cutNr - 1)
				if (play.firstCutNr == 0)
				{
					play.showLeftMargin = true;
				}
				if (play.firstCutNr == this.cuts.Count - 1 && !play.addCurrentCut)
				{
					play.showRightMargin = true;
				}
				if (play.firstCutNr > 0)
				{
					list.Add(this.Cuts[play.firstCutNr - 1]);
				}
				list.Add(this.Cuts[play.firstCutNr]);
				//völlig OK bei this.CurrentCut.StartFrame == -1
				if(play.firstCutNr < this.cuts.Count - 1)
				{
					list.Add(this.Cuts[play.firstCutNr + 1]);
				}

				if (play.addCurrentCut)
				{
					this.CurrentCut.AudioStreams = (ArrayList)this.AudioStreams.Clone();
					list.Add(this.CurrentCut);
				}

				play.VideoFilesType = GUIHelper.BasicPacketStream2FilterMediaType(list[0].VideoStream);
				for (int i=0; i<list[0].AudioStreams.Count; i++)
					play.AudioFilesTypes.Add(GUIHelper.BasicPacketStream2FilterMediaType((BasicPacketStream)list[0].AudioStreams[i]));
									
				//list = schnittliste
				GeneratePreviewAction pAction = new GeneratePreviewAction(play.VideoFiles, play.AudioFiles, this, play.showLeftMargin, play.showRightMargin, list);
				ThreadControl  pt      = new ThreadControl(pAction);

				//eintraege des leftmargin-preview sollen entfernt werden...
				if (pt.ShowDialog() == DialogResult.OK)				
					play.ShowDialog(CMMain.globalApplication);
					
				DeletePreviewTempFiles(play);
			}
		}
		#endregion

		#region selected cut handling
		private void OnCutPointModified(int selectedCutIndex, bool coutOutOnly)
		{
			this.SetModified(true);
		}
		#endregion

		#region marker navigation
		public event MarkerChangedDelegate MarkerChanged;
		/// <summary>
		/// Markers belong to a video name, stored in lower case. A list is created on first use.
		/// With no video a throwaway list is returned, so markers set then are lost.
		/// </summary>
		private SortedList CurrentMakerList()
		{
			// Markers currently just usable in view-Mode
			// Keys have to be Video Key
			if (this.VideoStream==null)
				return new SortedList();

			if(!this.videoMarker.Contains(this.VideoStream.StreamName.ToLower()))
				this.videoMarker[this.VideoStream.StreamName.ToLower()] = new SortedList();
			return (SortedList)videoMarker[this.VideoStream.StreamName.ToLower()];
		}

		public void SetMarker(int position)
		{
			SortedList markerList = this.CurrentMakerList();
			// A SortedList keeps marker positions in order, and a duplicate position is ignored
			// without raising an event.
			if (!markerList.Contains(position))
			{
				markerList.Add(position, null);
				if (this.MarkerChanged != null)
					MarkerChanged();
			}
		}

		public void RemoveMarker(int index)
		{
			SortedList markerList = this.CurrentMakerList();
			// Markers are removed and invoked by their sorted index, not by frame position.
			if (index >= 0 && index < markerList.Count)
			{
				markerList.RemoveAt(index);

				if (this.MarkerChanged != null)
					MarkerChanged();
			}
		}

		public void InvokeMarker(int index)
		{
			SortedList markerList = this.CurrentMakerList();
			if (index >= 0 && index < markerList.Count)
			{
				this.GoToVideoPosition((int)markerList.GetKey(index));
			}
		}

		public ICollection AllMarkers
		{
			get
			{
				SortedList markerList = this.CurrentMakerList();
				return markerList.Keys;
			}
		}
		#endregion
		#endregion
	}
}
