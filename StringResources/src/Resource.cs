using System;
using System.Resources;
using System.Reflection;
using Zenrario.Common;

namespace StringResources {
	/// <summary>
	/// The central resurce class for all Warning, Info and Error messages to show in message boxes
	/// Access is done over indexers with Resource names as keys returning the corresponding text
	/// Example: 
	/// Class Resource 
	/// 	public const string ERROR_ID = "ERROR_ID"
	/// 
	/// Usage:
	/// 	return Resource.CurrentResource[Resource.ERROR_ID];
	/// </summary>
	public sealed class Resource : CustomMessages {

		/// <summary>
		/// This constant is not used by the constructor below, which builds its own base name, so
		/// changing it has no effect on which resources are loaded.
		/// </summary>
		private const string ResourceFileName = ".Strings";
		private ResourceManager rm;
		
		/// <summary>
		/// The current resource file, should never be changed, accesed via indexers only.
		/// </summary>
		private static Resource currentResource = new Resource();

		/// <summary>
		/// A Singelton implementation to avoid multiple instantiation
		/// </summary>
		public static Resource CurrentResource {
			// The instance is created once by the static field initializer before first access, so
			// all callers share one ResourceManager and its cached resource sets.
			get {
				return currentResource;
			}
		}


		/// <summary>
		/// Exposes the underlying manager for callers that need lookups other than plain strings;
		/// it is the same instance the indexer uses.
		/// </summary>
		public ResourceManager Manager {
			get {
				return rm;
			}
		}

		/// <summary>
		/// Constructor, loads the current string resource file
		/// </summary>
		public Resource () {
			// The base name is built from this type's namespace plus ".strings.Strings", so
			// renaming the namespace or moving the embedded resource folder breaks every lookup at
			// first use, not here.
			rm = new ResourceManager (this.GetType().Namespace + ".strings.Strings", Assembly.GetExecutingAssembly());
		}

		
		/// <summary>
		/// accesor function for all resources via the key property
		/// </summary>
		public string this[string key] {
			get {
				// ResourceManager.GetString picks the text for the current UI culture and falls
				// back to the neutral resources; a key absent from all of them yields null rather
				// than an exception.
				return rm.GetString (key);
			}
		}


		/// <summary>
		/// Returns the value of a key as a format string suitable for messages.
		/// </summary>
		/// <param name='key'>
		/// Key of the resource to format.
		/// </param>
		/// <param name='format'>
		/// A format string following the .Net Format  convention.
		/// </param>
		/// <returns>
		/// The formatted message.
		/// </returns>
		public string FormatMessage(string key, params object[] format)
		{
			// A null from the indexer reaches String.Format as the format string and throws
			// ArgumentNullException; a text with more placeholders than given values throws
			// FormatException. Example: "{0} of {1}" with one argument fails.
			return String.Format(this[key], format);
		}

		// error messages
		public const string ERROR = "ERROR";

		// messages
		public const string CUT_FINISHED = "CUT_FINISHED";
		/// <summary>
		/// Each constant's value equals its name and must match a key in the embedded string table
		/// exactly, since keys are looked up as given.
		/// </summary>
		public const string NO_OF_AUDIO = "NO_OF_AUDIO";
		public const string ORDER_OF_AUDIO = "ORDER_OF_AUDIO";
		public const string AUDIO_CUT_FINISHED = "AUDIO_CUT_FINISHED";

		
		public const string NO_AUDIO_CODEC = "NO_AUDIO_CODEC";
		public const string RESTART = "RESTART";
		public const string INFO = "INFO";
		public const string UNKNOWN = "UNKNOWN";
		public const string CODEC_MISSING = "CODEC_MISSING";
		public const string CUTTING_VIDEO_MSG = "CUTTING_VIDEO_MSG";
		public const string CUTTING_AUDIO_MSG = "CUTTING_AUDIO_MSG";
		public const string LIBMPEG2_DISPLAY = "LIBMPEG2_DISPLAY";
		public const string PROJECT_ERROR = "PROJECT_ERROR";
		public const string SCANNING_PICS = "SCANNING_PICS";
		public const string UNKNOWN_AUDIO_FORMAT = "UNKNOWN_AUDIO_FORMAT";
		public const string QUICK_SECONDS = "QUICK_SECONDS";
		public const string NO_ENCODER = "NO_ENCODER";
		public const string INTERNAL_ENCODER_ERROR = "INTERNAL_ENCODER_ERROR";
		public const string MULTIPLEX_RESULT = "MULTIPLEX_RESULT";
		public const string QUESTION_SAVE_STATE = "QUESTION_SAVE_STATE";
		public const string AUDIO_DELAY_MSG = "AUDIO_DELAY_MSG";
		public const string AUDIO_DELAY_ERROR = "AUDIO_DELAY_ERROR";
		public const string NEW_VERSION = "NEW_VERSION";
		public const string NO_NEW_VERSION = "NO_NEW_VERSION";
		public const string NO_MUXER = "NO_MUXER";

		public const string BEGIN = "BEGIN";
		public const string END = "END";
		public const string CUT = "CUT";
		public const string NEW_CUT = "NEW_CUT";

		public const string EMPTY = "EMPTY";
		public const string NONAME = "NONAME";
		public const string FILE_EXIST = "FILE_EXIST";
		public const string PATH_NOT_EXIST = "PATH_NOT_EXIST";
		public const string FILENAME_NOT_VALID = "FILENAME_NOT_VALID";
		public const string UNKNOWN_DRIVE = "UNKNOWN_DRIVE";
		public const string ERROR_SUCC_SUBMITTED = "ERROR_SUCC_SUBMITTED";
		public const string ERROR_SUBMITTED_ERROR = "ERROR_SUBMITTED_ERROR";

		public const string PAUSE = "PAUSE";
		public const string RESUME = "RESUME";
		public const string NO_ENCODER_RESULT = "NO_ENCODER_RESULT";
		public const string FILE_IS_IN_USE = "FILE_IS_IN_USE";
		public const string INVALID_PROJECT_FILE = "INVALID_PROJECT_FILE";

		/// <summary>
		/// Window titles and the column headings below are plain texts read through the indexer,
		/// not format strings.
		/// </summary>
		public const string WINDOW_CUT_LIST = "WINDOW_CUT_LIST";
		public const string WINDOW_SCROLL = "WINDOW_SCROLL";
		public const string WINDOW_STREAM_INFO = "WINDOW_STREAM_INFO";
		public const string WINDOW_CHAPTER_LIST = "WINDOW_CHAPTER_LIST";
		public const string WINDOW_CURRENT_CUT_OUT = "WINDOW_CURRENT_CUT_OUT";
		public const string WINDOW_NAVIGATION = "WINDOW_NAVIGATION";
		public const string WINDOW_RESULT = "WINDOW_RESULT";
		public const string WINDOW_MARKER = "WINDOW_MARKER";
		
		public const string PRESET_EXISTS = "PRESET_EXISTS";
		public const string GOP_ERROR = "GOP_ERROR";
		public const string DELETE_SETTINGS = "DELETE_SETTINGS";
		public const string DELETE_OK = "DELETE_OK";
		public const string DELETE_ERROR = "DELETE_ERROR";
		public const string FILE_EXIST_OVERWRITE = "FILE_EXIST_OVERWRITE";

		public const string ATTENTION = "ATTENTION";
		
		public const string COL_VIDEO_NAME = "COL_VIDEO_NAME";
		public const string COL_VIDEO_START = "COL_VIDEO_START";
		public const string COL_VIDEO_END = "COL_VIDEO_END";
		public const string COL_VIDEO_LENGTH = "COL_VIDEO_LENGTH";
		public const string COL_VIDEO_NEW_START = "COL_VIDEO_NEW_START";
		public const string COL_VIDEO_NEW_END = "COL_VIDEO_NEW_END";
		public const string COL_AUDIO_NAME = "COL_AUDIO_NAME";
		public const string COL_AUDIO_IN_DELAY = "COL_AUDIO_IN_DELAY";
		public const string COL_AUDIO_OUT_DELAY = "COL_AUDIO_OUT_DELAY";
		public const string COL_CUT_NO_SHORT = "COL_CUT_NO_SHORT";
		public const string COL_CUT_NO_LONG = "COL_CUT_NO_LONG";

		public const string ROW_RESULT_VIDEO = "ROW_RESULT_VIDEO";
		public const string ROW_RESULT_AUDIO = "ROW_RESULT_AUDIO";
		
		public const string TEMPREF_ERROR = "TEMPREF_ERROR";
		public const string GOP_SEQ_WARNING = "GOP_SEQ_WARNING";

		public const string ENCODER_REQUIRED = "ENCODER_REQUIRED";

		public const string VIDEO = "VIDEO";
		public const string VIDEO_USED_IN_CUTLIST = "VIDEO_USED_IN_CUTLIST";
		public const string NO_INET_CONNECTION = "NO_INET_CONNECTION";
		public const string OLD_PROVIDER1 = "OLD_PROVIDER1";
		public const string OLD_PROVIDER2 = "OLD_PROVIDER2";

	}
}
