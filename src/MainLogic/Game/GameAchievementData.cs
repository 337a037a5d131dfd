using System.Collections.Generic;

// A game's achievement state: whether achievements are on, the achievements unlocked, the log of their unlocking and
// the progress counters toward them.
public class GameAchievementData
{
	public bool enabled;

	public HashSet<int> achievements;

	public List<int> logs;

	public Dictionary<int, long> counters;

	// the state a new game starts with: achievements on, none unlocked yet
	public static GameAchievementData Create()
	{
		return new GameAchievementData
		{
			enabled = true,
			achievements = new HashSet<int>(),
			logs = new List<int>(),
			counters = new Dictionary<int, long>()
		};
	}
}
