/*
 * A Unity component that exposes achievement debug toggles, an enable string and an Inspector
 * array of per-achievement state. Start, OnDestroy and Update are its Unity lifecycle callbacks.
 */
using System;
using System.Runtime.CompilerServices;
using Steamworks;
using UnityEngine;
using XGamingRuntime;

public class TestAchievement : MonoBehaviour
{
	/// <summary>
	/// Each entry pairs progressValue with targetValue and carries resetNow and unlockNow toggles
	/// for its one achievement, apart from the global unlockAll and resetAll.
	/// </summary>
	[Serializable]
	public struct AchievementStateDisplay
	{
		public string name;
		public string desc;
		public int id;
		public long progressValue;
		public long targetValue;
		public bool unlocked;
		public long unlockTick;
		public bool resetNow;
		public bool unlockNow;
	}

	public static TestAchievement instance;
	[Header("无视作弊")]
	public bool ignoreGameAbnormal;
	[Header("无视玩家不一致")]
	public bool ignoreNotSelfGame;
	[Header("解锁所有成就")]
	public bool unlockAll;
	[Header("重置所有成就")]
	public bool resetAll;
	[Header("重置所有平台成就")]
	public bool resetAllOnlyPlatform;
	[Header("启用成就")]
	public bool enableAchievement;
	public string achEnableStr;
	public AchievementStateDisplay[] states;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDestroy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}
}
