using System.Collections.Generic;

// What a game has gone through and set for itself: the techs unlocked so far and the flags kept among them (such as
// arriving at a star), and how its frames and its phases wait (0 none, 1 auto, 2 on).
public class GameHistoryData
{
	public HashSet<int> unlockedTechs = new HashSet<int>();

	public int frameWaiting;

	public int phaseWaiting;

	public bool TechUnlocked(int techId)
	{
		return unlockedTechs.Contains(techId);
	}
}
