/*
 * Keeps one star entry per galaxy star inside the scroll view content and stacks them vertically.
 * `_OnInit` sizes the entry array from the star count and allocates the filter result, so it must
 * run before `EnsureListedEntries`. That method creates any missing entries from the prefab,
 * refreshes each entry and lays the list out. The other methods walk the same array to update
 * distances, planet entries or layout style, and they assume every slot is filled.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class UISV_Hierarchy : ManualBehaviour
{
	public RectTransform rectTrans;

	public UISectorView sectorView;

	public ScrollRect scrollView;

	public RectTransform contentTrans;

	public UISV_StarEntry starEntryPrefab;

	[NonSerialized]
	public UISV_StarEntry[] starEntries;

	public GameData gameData;

	public SpaceSector sector;

	public GalaxyData galaxy;

	public UISV_FilterResult filterResult = new UISV_FilterResult();

	public EUISVLayoutStyle layoutStyle;

	public float lastScrollPosition;

	// 重写的方法

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		// The prefab is configured with a top-left anchor and pivot and a 100×64 size before any
		// copies are made, so every clone inherits it and positions are measured downward from the
		// top of the content.
		var starEntryRect = starEntryPrefab.rectTrans;
		starEntryRect.anchorMax = starEntryRect.anchorMin = new(0, 1);
		starEntryRect.pivot = new(0, 1);
		starEntryRect.sizeDelta = new(100, 64);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
		// The content transform is re-read from the scroll view before its children are destroyed
		// and the filter array is released.
		contentTrans = scrollView.content;
		contentTrans.DestroyAllChildren();
		filterResult.Free();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		gameData = GameMain.data;
		starEntries = new UISV_StarEntry[gameData.starCount];
		filterResult.Init();
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
		contentTrans.DestroyAllChildren();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnRegEvent()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUnregEvent()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{
		starEntryPrefab._Open();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		starEntryPrefab._Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		starEntryPrefab._UpdateOnce();
	}

	// 自定义方法

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void EnsureListedEntries() {
		var n = starEntries.Length;
		for (int i = 0; i < n; i++)
		{
			// A ref to the array slot makes the new instance land in `starEntries`. Slot i is
			// paired with `galaxy.stars[i]`, and an existing entry is only refreshed, never
			// rebound to another star.
			ref var p = ref starEntries[i];
			var s = gameData.galaxy.stars[i];
			if (p == null)
			{
				p = Instantiate(starEntryPrefab, contentTrans);
				p.sectorView = sectorView;
				p.star = s;
			}
			p.Refresh();
		}
		ArrangeListedEntriesPositions();
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ArrangeListedEntriesPositions() {
		Vector2 vec = new(0, 0);
		foreach (var se in starEntries)
		{
			// `vec.x` stays 0, so each entry's order is the sum of the heights above it. For
			// heights 200 and 250, the orders are 0 and 200 and the total is 450; the content
			// height is then 450 − `planetEntryHeight`.
			se.hierarchyOrdinalOrder = vec.y - vec.x;
			se.CalculatePosition();
			se.ApplyUIPosition();
			vec.y += se.height;
		}
		contentTrans.SetSizeDeltaY(vec.y - vec.x - sectorView.planetEntryHeight);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void UpdateListedEntriesVisibilities(bool forceUpdate) {
		foreach (var se in starEntries)
		{
			se.gameObject.SetActive(true);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public UISV_StarEntry GetStarEntry(StarData star) {
		// The lookup uses the star's `index`, not its `id`.
		return star == null ? null : starEntries[star.index];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public UISV_StarEntry GetStarEntry(int starIndex)
	{
		return starEntries[starIndex];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void UpdateStarDists()
	{
		// The station slot is the player's planet id rounded down to a multiple of 100, so 305
		// becomes 300.
		var stationPos = GameMain.data.galacticTransport.stationPool[GameMain.data.mainPlayer.planetId/100*100].stationMarker.sectorPos;
		foreach (var se in starEntries)
		{
			var s = se.star;
			se.overall.distance = VectorLF3.Distance(GameMain.data.mainPlayer.uPosition, s.uPosition);
			// `ltdistance` measures from the star's x and z, each floored to a multiple of
			// 2,400,000 with y set to 0, to the station's sector position; for example, x =
			// 5,000,000 becomes 4,800,000.
			se.overall.ltdistance = VectorLF3.Distance(new VectorLF3(Math.Floor(s.uPosition.x/2400000)*2400000, 0, Math.Floor(s.uPosition.z/2400000)*2400000), stationPos);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void UpdatePlanetEntries()
	{
		foreach (var se in starEntries)
		{
			se.UpdatePlanetEntriesIfNecessary();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetAllStarEntriesLayoutStyle(EUISVLayoutStyle style) {
		foreach (var s in starEntries)
		{
			// Only the field changes; positions are recomputed on the next arrange.
			s.layoutStyle = style;
		}
	}
}
