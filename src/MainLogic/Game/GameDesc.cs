using System.Collections.Generic;

// What a new game is made from: the galaxy's seed and size, its modes and the achievement state it starts with.
public class GameDesc
{
	public int galaxySeed;

	public int starCount = 8;

	public bool playerDefineActions;

	public bool gameAchievementEnable;

	public bool isPeaceMode;

	public bool dysonSphereGenerateEnabled = true;

	// 1: achievements on, 2: off
	public byte savedGameAchievementState;

	public HashSet<int> savedGameAchievements;

	public List<int> savedGameAchievementLogs;

	public Dictionary<int, long> savedGameAchievementCounters;
}
