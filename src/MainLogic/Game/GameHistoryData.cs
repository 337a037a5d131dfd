using System.Collections.Generic;

// What a game has gone through: the techs unlocked so far and the flags kept among them (such as arriving at a star).
public class GameHistoryData
{
	public HashSet<int> unlockedTechs = new HashSet<int>();

	/// <summary>
	/// False for any id never added; adding an id twice keeps one entry.
	/// </summary>
	public bool TechUnlocked(int techId)
	{
		return unlockedTechs.Contains(techId);
	}
}
