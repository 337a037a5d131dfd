/*
 * Works with Steam leaderboards through Steamworks: findCR and rangeDlCR are CallResult objects,
 * and their handlers OnLeaderboardFound and OnLeaderboardRangeDownloaded each take the result
 * struct and an I/O failure flag. The board handle and its found flag sit in non-serialized
 * fields, so they are not saved with the scene. The finding and downloading flags, index, batch
 * count, name, type and score-range fields are public state beside them. Unity calls OnDestroy
 * when the component is destroyed and calls OnGUI during immediate-mode GUI passes.
 */
using System;
using System.Runtime.CompilerServices;
using Steamworks;
using UnityEngine;

using LeaderboardFindResult_t = Steamworks.LeaderboardFindResult_t;
using LeaderboardScoresDownloaded_t = Steamworks.LeaderboardScoresDownloaded_t;

public class LeaderboardDownload : MonoBehaviour
{
	public class DownloadLeaderboardEntry
	{
		public int score;
		public int[] detail;
	}

	public CallResult<LeaderboardFindResult_t> findCR;
	public CallResult<LeaderboardScoresDownloaded_t> rangeDlCR;
	[NonSerialized]
	public bool leaderboard_found;
	[NonSerialized]
	public SteamLeaderboard_t leaderboard;

	public ELeaderboardType leaderboardType;
	public int entriesCount;
	public int downloadingIndex;
	public int onceDownloadCount;
	public string downloadingName;
	public ELeaderboardType downloadingType;
	public long lowTotalScore;
	public long highTotalScore;
	public bool downloading;
	public bool finding;
	
	public string leaderboardName
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "";
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDestroy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void DownloadLeaderboardRange(int start, int count)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnLeaderboardRangeDownloaded(LeaderboardScoresDownloaded_t callback, bool bIOFailure)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnLeaderboardFound(LeaderboardFindResult_t callback, bool bIOFailure)
	{
	}
	
	public string totalScoreString
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return "";
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OutputEntries(DownloadLeaderboardEntry[] entries)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnGUI()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void TransitionHighScore(long score)
	{
	}
}
