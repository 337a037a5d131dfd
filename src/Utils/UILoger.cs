using UnityEngine;

namespace Utils
{
	// The game's UI log.
	public static class UILoger
	{
		public static void Error(string message)
		{
			// Writes to Unity's log at error level; nothing else is kept.
			Debug.LogError(message);
		}
	}
}
