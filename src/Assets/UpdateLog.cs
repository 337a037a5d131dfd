/*
 * ScriptableObject asset holding an array of update log entries.
 */
using UnityEngine;

public class UpdateLog : ScriptableObject
{
	public UpdateLogEntry[] logs;
}
