using System.Collections.Generic;

// The game's history: the techs unlocked so far, and the flags kept among them (such as arriving at a star).
public class GameHistoryData
{
	public HashSet<int> unlockedTechs = new HashSet<int>();

	public bool TechUnlocked(int techId)
	{
		return unlockedTechs.Contains(techId);
	}
}
