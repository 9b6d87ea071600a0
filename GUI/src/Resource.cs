/*
 * Reads localized interface texts from a resource embedded in the running assembly, keyed by the
 * string constants declared here. One shared instance holds a ResourceManager; callers read a text
 * through the indexer or fill its placeholders with FormatMessage.
 */
using System.Reflection;
using System.Resources;

namespace GUI
{
	internal sealed class Resource
	{
		public const string ERROR= "ERROR";
		public const string CUT_FINISHED= "CUT_FINISHED";
		public const string NO_OF_AUDIO = "NO_OF_AUDIO";
		public const string ORDER_OF_AUDIO = "ORDER_OF_AUDIO";
		public const string AUDIO_CUT_FINISHED = "AUDIO_CUT_FINISHED";
		public const string NO_AUDIO_CODEC = "NO_AUDIO_CODEC";
		public const string RESTART = "RESTART";
		public const string INFO = "INFO";
		public const string UNKNOWN = "UNKNOWN";
		public const string CODEC_MISSING = "CODEC_MISSING";
		public const string AUDIOSTREAM = "AUDIOSTREAM";
		public const string AUDIODELTA = "AUDIODELTA";


		public const string CUTTING_VIDEO_MSG = "CUTTING_VIDEO_MSG";
		public const string CUTTING_AUDIO_MSG = "CUTTING_AUDIO_MSG";
		public const string LIBMPEG2_DISPLAY = "LIBMPEG2_DISPLAY";
		public const string PROJECT_ERROR = "PROJECT_ERROR";
		public const string VIDEO_LENGTH = "VIDEO_LENGTH";
		public const string AUDIO_LENGTH = "AUDIO_LENGTH";
		public const string SCANNING_PICS	= "SCANNING_PICS";
		public const string UNKNOWN_AUDIO_FORMAT = "UNKNOWN_AUDIO_FORMAT";
		public const string QUICK_SECONDS = "QUICK_SECONDS";
		public const string NO_ENCODER = "NO_ENCODER";
		public const string INTERNAL_ENCODER_ERROR = "~INTERNAL_ENCODER_ERROR";
		public const string MULTIPLEX_RESULT	= "MULTIPLEX_RESULT";
		
		public const string QUESTION_SAVE_STATE	= "QUESTION_SAVE_STATE";

		public const string AUDIO_DELAY_MSG	= "AUDIO_DELAY_MSG";
		public const string AUDIO_DELAY_ERROR	= "AUDIO_DELAY_ERROR";
		public const string NEW_VERSION	= "NEW_VERSION";
		public const string NO_MUXER = "NO_MUXER";

		public const string BEGIN = "BEGIN";
		public const string END = "END";
		public const string CUT = "CUT";

		private const string ResourceFileName = ".Strings";
		/// <summary>
		/// Created once when the class is first used, so every caller through CurrentResource
		/// shares one ResourceManager.
		/// </summary>
		private static Resource currentResource = new Resource();

		private ResourceManager rm = null;



		public Resource()
		{
			//gets assemblyname.namespace
			rm = new ResourceManager( this.GetType().Namespace +  ".strings" + ResourceFileName, Assembly.GetExecutingAssembly() );
		}

		public static Resource CurrentResource {
			get {
				return currentResource;	
			}
		}



		public string this[string key]
		{
			// GetString picks the text for the current UI culture and returns null for a key it
			// cannot find.
			get { return rm.GetString( key ); }
		}

		public string FormatMessage( string key, params object[]format )
		{
			// The looked-up text is the format string, so its {0}, {1} placeholders take the extra
			// arguments in order; a missing key gives a null format, which string.Format rejects
			// with an exception.
			return string.Format( this[key], format );
		}
	}
}
