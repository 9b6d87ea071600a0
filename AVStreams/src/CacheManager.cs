/*
 * Declares an internal static hashtable, shared assembly-wide, that starts null until some code
 * assigns it.
 */
using System.Collections;
using StringResources;


namespace Zenrario.AVStreams
{
	#region WrapperClass
	internal class CacheManager
    {
        internal static Hashtable Entries;
    }
    #endregion
}
