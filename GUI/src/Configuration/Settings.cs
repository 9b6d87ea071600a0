using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Configuration.data;
using StringResources;

namespace Configuration
{
	/// <summary>
	/// The program's settings, one key/value row each (as the plug-ins keep theirs) in GUI.settings.xml in the
	/// user's application-data folder; CommitChanges writes them. A key not stored reads as its default.
	/// The plug-ins of config.xml (beside the exe) and the custom filter graphs of FilterGraphs.xml (beside the
	/// settings) are read once. Worker threads read settings too, so every access locks.
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// Layout of the main window handed to the settings dialog's preset page.
		/// </summary>
		public class GUIPresetData
		{
		}

		private const string Folder = "MpegCutter";
		private static Settings current;
		private DataSet data = new DataSet("SettingsData");
		private DataTable values;
		private string settingsXml;
		private ExternalToolProviderData tools = new ExternalToolProviderData();
		private FilterGraphData graphs = new FilterGraphData();

		public static Settings CurrentSettings
		{
			get
			{
				lock (typeof(Settings))
				{
					if (current == null)
						current = new Settings(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Folder), "GUI.settings.xml"));
					return current;
				}
			}
		}

		public Settings(string file)
		{
			settingsXml = file;
			values = data.Tables.Add("ConfigurationValue");
			values.PrimaryKey = new DataColumn[] { values.Columns.Add("key") };
			values.Columns.Add("value");
			if (File.Exists(file))
				data.ReadXml(file);
			data.AcceptChanges();

			string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml");
			if (File.Exists(config))
				tools.ReadXml(config);
			string graphFile = Path.Combine(Path.GetDirectoryName(file), "FilterGraphs.xml");
			if (File.Exists(graphFile))
				graphs.ReadXml(graphFile);
		}

		#region store
		private string Get(string key, object defaultValue)
		{
			lock (data)
			{
				DataRow row = values.Rows.Find(key);
				return row != null ? (string)row["value"] : Convert.ToString(defaultValue, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Assigns only on a real difference, so unchanged values cause no write.
		/// </summary>
		private void Set(string key, object value)
		{
			string s = Convert.ToString(value, CultureInfo.InvariantCulture);
			lock (data)
			{
				DataRow row = values.Rows.Find(key);
				if (row == null)
					values.Rows.Add(key, s);
				else if ((string)row["value"] != s)
					row["value"] = s;
			}
		}

		private bool GetBool(string key, bool defaultValue) { return bool.Parse(Get(key, defaultValue)); }
		private int GetInt(string key, int defaultValue) { return int.Parse(Get(key, defaultValue), CultureInfo.InvariantCulture); }
		private decimal GetDecimal(string key, decimal defaultValue) { return decimal.Parse(Get(key, defaultValue), CultureInfo.InvariantCulture); }
		private object GetEnum(Type type, string key, object defaultValue) { return Enum.Parse(type, Get(key, defaultValue)); }

		/// <summary>
		/// Lists are stored as one value, the entries joined by '|' (a character no Windows path holds).
		/// </summary>
		private ArrayList GetList(string key)
		{
			string s = Get(key, "");
			return s.Length == 0 ? new ArrayList() : new ArrayList(s.Split('|'));
		}
		private void SetList(string key, ArrayList list) { Set(key, string.Join("|", (string[])list.ToArray(typeof(string)))); }

		public void CommitChanges()
		{
			lock (data)
			{
				if (!data.HasChanges())
					return;
				data.AcceptChanges();
				Directory.CreateDirectory(Path.GetDirectoryName(settingsXml));
				data.WriteXml(settingsXml, XmlWriteMode.IgnoreSchema);
			}
		}
		#endregion

		/// <summary>
		/// Tells once per plug-in version that a plug-in lacks SetOwnerWindow, Abort or GetProgress.
		/// </summary>
		public static void DisplayOldProviderError(IWin32Window owner, Assembly lib, string executive, string displayName)
		{
			string key = "OldProvider." + executive;
			if (CurrentSettings.Get(key, "") == lib.FullName)
				return;
			CurrentSettings.Set(key, lib.FullName);
			MessageBox.Show(owner, string.Format("{0} {1}\n{2}\n{3}", displayName, lib.GetName().Version, Resource.CurrentResource["OLD_PROVIDER1"], Resource.CurrentResource["OLD_PROVIDER2"]), Resource.CurrentResource["ATTENTION"]);
		}

		/// <summary>
		/// The custom graph for a media type, or null when FilterGraphs.xml has none (the player then renders the file).
		/// </summary>
		public FilterGraphData.MediaRow GetFilter(FilterMediaType type) { return graphs.Media.FindBytype(type.ToString()); }

		/// <summary>
		/// The plug-ins config.xml names; UsedEncoderInfo and UsedMuxerInfo are rows of it.
		/// </summary>
		public ExternalToolProviderData ExternalTools { get { return tools; } }

		#region presets
		/// <summary>
		/// Names of the stored presets of the window layout. GUIPresetData holds nothing yet, so a preset is its name.
		/// </summary>
		public ArrayList GUIPresetNames { get { return GetList("GUIPresets"); } }
		public void SaveGUIPreset(string name, GUIPresetData preset)
		{
			ArrayList names = GUIPresetNames;
			if (!names.Contains(name))
				names.Add(name);
			SetList("GUIPresets", names);
		}
		public void DeleteGUIPreset(string name)
		{
			ArrayList names = GUIPresetNames;
			names.Remove(name);
			SetList("GUIPresets", names);
		}
		#endregion

		#region general
		public string TempDir { get { return Get("TempDir", Path.GetTempPath()); } set { Set("TempDir", value); } }
		public string OpenDialogs_InitialDirectory { get { return Get("OpenDialogs_InitialDirectory", ""); } set { Set("OpenDialogs_InitialDirectory", value); } }
		public ArrayList MRUOutputPathsEntries { get { return GetList("MRUOutputPaths"); } set { SetList("MRUOutputPaths", value); } }
		public ArrayList MRUMuxPathEntries { get { return GetList("MRUMuxPaths"); } set { SetList("MRUMuxPaths", value); } }
		/// <summary>The most recent mux folder, else the temporary folder.</summary>
		public string MuxOutputFolder { get { ArrayList l = MRUMuxPathEntries; return l.Count > 0 ? (string)l[0] : TempDir; } }
		public string Language { get { return Get("Language", "en"); } set { Set("Language", value); } }
		public bool UseUpdateDetection { get { return GetBool("UseUpdateDetection", false); } set { Set("UseUpdateDetection", value); } }
		public bool ForceCutAndClose { get { return GetBool("ForceCutAndClose", false); } set { Set("ForceCutAndClose", value); } }
		#endregion

		#region navigation and display
		public decimal SecCutOutSearch { get { return GetDecimal("SecCutOutSearch", 10); } set { Set("SecCutOutSearch", value); } }
		public decimal SecCutPreview { get { return GetDecimal("SecCutPreview", 5); } set { Set("SecCutPreview", value); } }
		public int SliderPlacement { get { return GetInt("SliderPlacement", 100); } set { Set("SliderPlacement", value); } }
		public int SecQuickJumpStep { get { return GetInt("SecQuickJumpStep", 10); } set { Set("SecQuickJumpStep", value); } }
		public int CustomPlacementStep { get { return GetInt("CustomPlacementStep", 100); } set { Set("CustomPlacementStep", value); } }
		public int SkipFramesPlay { get { return GetInt("SkipFramesPlay", 0); } set { Set("SkipFramesPlay", value); } }
		/// <summary>-1 places the quick jump pictures automatically.</summary>
		public int QuickJumpX { get { return GetInt("QuickJumpX", -1); } set { Set("QuickJumpX", value); } }
		public int QuickJumpY { get { return GetInt("QuickJumpY", -1); } set { Set("QuickJumpY", value); } }
		public bool DisplayFullPathInformations { get { return GetBool("DisplayFullPathInformations", false); } set { Set("DisplayFullPathInformations", value); } }
		public bool ShowCutInPicture { get { return GetBool("ShowCutInPicture", true); } set { Set("ShowCutInPicture", value); } }
		public bool ShowCurrentFrameCaption { get { return GetBool("ShowCurrentFrameCaption", true); } set { Set("ShowCurrentFrameCaption", value); } }
		public bool AdditionalScrollBar { get { return GetBool("AdditionalScrollBar", false); } set { Set("AdditionalScrollBar", value); } }
		public bool ApplyAspectRatio { get { return GetBool("ApplyAspectRatio", true); } set { Set("ApplyAspectRatio", value); } }
		public bool DPIRescaling { get { return GetBool("DPIRescaling", false); } set { Set("DPIRescaling", value); } }
		public bool RecalcSourceBitrate { get { return GetBool("RecalcSourceBitrate", false); } set { Set("RecalcSourceBitrate", value); } }
		#endregion

		#region cut
		public bool CreateInfoFile { get { return GetBool("CreateInfoFile", false); } set { Set("CreateInfoFile", value); } }
		public bool CreateD2VFile { get { return GetBool("CreateD2VFile", false); } set { Set("CreateD2VFile", value); } }
		public string D2VFileType { get { return Get("D2VFileType", "DGIndex V13"); } set { Set("D2VFileType", value); } }
		/// <summary>The AviSynth plugin that reads the d2v file.</summary>
		public string DGDecodePath { get { return Get("DGDecodePath", "E:\\quenc\\dgmpgdec148\\DGDecode.dll"); } set { Set("DGDecodePath", value); } }
		/// <summary>A Zenrario.Common.FirstSequenceAction.</summary>
		public int FirstSequence { get { return GetInt("FirstSequence", 0); } set { Set("FirstSequence", value); } }
		/// <summary>A Zenrario.Common.SequenceEndAction.</summary>
		public int SequenceEndCode { get { return GetInt("SequenceEndCode", 1); } set { Set("SequenceEndCode", value); } }
		public SDEAction SDEaction { get { return (SDEAction)GetEnum(typeof(SDEAction), "SDEaction", SDEAction.DontModify); } set { Set("SDEaction", value); } }
		public bool RecalcBitrate { get { return GetBool("RecalcBitrate", false); } set { Set("RecalcBitrate", value); } }
		/// <summary>The aspect_ratio_information the cut writes; 0 keeps the source's.</summary>
		public short NewAspectRation { get { return (short)GetInt("NewAspectRation", 0); } set { Set("NewAspectRation", value); } }
		public bool UseNTSCDropFrame
		{
			get { return GetBool("UseNTSCDropFrame", false); }
			set { Set("UseNTSCDropFrame", value); Zenrario.Common.Helper.useNTSCDropFrame = value; }
		}
		#endregion

		#region encoding
		public bool EncodeMode { get { return GetBool("EncodeMode", false); } set { Set("EncodeMode", value); } }
		/// <summary>The encoder plug-in, stored by its DisplayName; null when none is chosen.</summary>
		public ExternalToolProviderData.ConfigurationRow UsedEncoderInfo
		{
			get { return tools.Configuration.FindByDisplayName(Get("UsedEncoder", "")); }
			set { Set("UsedEncoder", value == null ? "" : value.DisplayName); }
		}
		/// <summary>kbit/s; 0 or less keeps the source bitrate.</summary>
		public int Encode_Bitrate { get { return GetInt("Encode_Bitrate", 0); } set { Set("Encode_Bitrate", value); } }
		public ConversionType TempAVIColorEncoding { get { return (ConversionType)GetEnum(typeof(ConversionType), "TempAVIColorEncoding", ConversionType.YV12); } set { Set("TempAVIColorEncoding", value); } }
		public bool CreateDVDCompliantStream { get { return GetBool("CreateDVDCompliantStream", false); } set { Set("CreateDVDCompliantStream", value); } }
		#endregion

		#region muxing
		public bool MuxingMode { get { return GetBool("MuxingMode", false); } set { Set("MuxingMode", value); } }
		/// <summary>The muxer plug-in, stored by its DisplayName; null when none is chosen.</summary>
		public ExternalToolProviderData.ConfigurationRow UsedMuxerInfo
		{
			get { return tools.Configuration.FindByDisplayName(Get("UsedMuxer", "")); }
			set { Set("UsedMuxer", value == null ? "" : value.DisplayName); }
		}
		/// <summary>0-based MPEG-2 target of the muxer.</summary>
		public int MPEG2MuxTarget { get { return GetInt("MPEG2MuxTarget", 0); } set { Set("MPEG2MuxTarget", value); } }
		public bool MuxPause { get { return GetBool("MuxPause", false); } set { Set("MuxPause", value); } }
		public bool OnMuxDeleteES { get { return GetBool("OnMuxDeleteES", false); } set { Set("OnMuxDeleteES", value); } }
		#endregion

		#region chapters
		public bool AutoCreateChapters { get { return GetBool("AutoCreateChapters", false); } set { Set("AutoCreateChapters", value); } }
		/// <summary>Minutes between automatic chapters, 1..60.</summary>
		public int AutoChaptersValue { get { return GetInt("AutoChaptersValue", 5); } set { Set("AutoChaptersValue", value); } }
		public bool IfoEditChapters { get { return GetBool("IfoEditChapters", false); } set { Set("IfoEditChapters", value); } }
		public bool MaestroChapters { get { return GetBool("MaestroChapters", false); } set { Set("MaestroChapters", value); } }
		public bool ScenaristChapters { get { return GetBool("ScenaristChapters", false); } set { Set("ScenaristChapters", value); } }
		public bool CCEChapters { get { return GetBool("CCEChapters", false); } set { Set("CCEChapters", value); } }
		public bool DVDAuthorChapters { get { return GetBool("DVDAuthorChapters", false); } set { Set("DVDAuthorChapters", value); } }
		public bool OGGChapters { get { return GetBool("OGGChapters", false); } set { Set("OGGChapters", value); } }
		#endregion
	}
}
