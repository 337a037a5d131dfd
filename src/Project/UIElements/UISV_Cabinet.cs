/*
 * Sector-view panel that drives two planet entry templates, a card-style one and a list-style one,
 * through the ManualBehaviour lifecycle. Creation fixes both rectangles' layout, and opening hands
 * them the sector view before opening them. Update, close and free are each forwarded to both
 * entries in card-then-list order.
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

public class UISV_Cabinet : ManualBehaviour
{
	public RectTransform rectTrans;

	public UISectorView sectorView;

	public ScrollRect scrollView;

	public RectTransform contentTrans;

	public EUISVLayoutStyle layoutStyle;

	public RectTransform cardLayoutGroup;

	public RectTransform listLayoutGroup;

	public UISV_PlanetEntry cardPlanetEntryPrefab;

	public UISV_PlanetEntry listPlanetEntryPrefab;

	[NonSerialized]
	public UISV_PlanetEntry[] cardPlanetEntries;

	[NonSerialized]
	public UISV_PlanetEntry[] listPlanetEntries;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		// Both templates are anchored and pivoted at the top-left corner, so sizeDelta is their
		// literal size and anchoredPosition is the offset of the entry's top-left corner from the
		// parent's top-left corner. The card is 300 by 400 units and the list row is 1000 by 64.
		var cardRect = cardPlanetEntryPrefab.rectTrans;
		cardRect.anchorMax = cardRect.anchorMin = new(0, 1);
		cardRect.pivot = new(0, 1);
		cardRect.sizeDelta = new(300, 400);
		cardRect.localScale = Vector3.one;
		var listRect = listPlanetEntryPrefab.rectTrans;
		listRect.anchorMax = listRect.anchorMin = new(0, 1);
		listRect.pivot = new(0, 1);
		listRect.sizeDelta = new(1000, 64);
		listRect.localScale = Vector3.one;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
		cardPlanetEntryPrefab._Free();
		listPlanetEntryPrefab._Free();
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
		// The sector view is assigned before _Open so that each entry already has it during its
		// own open step.
		cardPlanetEntryPrefab.sectorView = sectorView;
		cardPlanetEntryPrefab._Open();
		listPlanetEntryPrefab.sectorView = sectorView;
		listPlanetEntryPrefab._Open();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		cardPlanetEntryPrefab._Close();
		listPlanetEntryPrefab._Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		// Forwarded on every panel update so both entries refresh in step with the panel.
		cardPlanetEntryPrefab._UpdateOnce();
		listPlanetEntryPrefab._UpdateOnce();
	}
}
