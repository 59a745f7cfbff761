/*
 * Holds one process-wide Hashtable, Entries, shared through a static field.
 */
using System.Collections;

class AppState
{
	internal static Hashtable Entries;
}
