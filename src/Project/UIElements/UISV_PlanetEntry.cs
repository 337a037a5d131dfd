/*
 * Shows one planet's name, summary text and stat, and positions itself in either a card grid or a
 * vertical list. `CalculatePosition` reads the layout settings from `sectorView` and caches the
 * result, and `ApplyUIPosition` then moves the rect, so the two must be called in that order. Each
 * update rebuilds the text and asks the stat entry to refresh. The stat entry calls back into
 * `GetPlanetMiningVeinGroupCount`.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class UISV_PlanetEntry : ManualBehaviour
{
	public RectTransform rectTrans;

	public UISectorView sectorView;

	public UISV_StarEntry starEntry;

	public Text nameText;

	public Text infoText;

	public Image backgroundImage;

	public Image nameGradientImage;

	public RawImage decoGlobeImage;

	public Image iconImage;

	public Image selectionImage;

	public UISV_PlanetStatEntry stat;

	public GameData gameData;

	public PlanetData planet;

	public UISV_FilterResult filterResult;

	public EUISVLayoutStyle layoutStyle;

	public int _ordinal;

	public Vector2 _position;

	/// <summary>
	/// Collects the key star.id·100 + planet index; the set is never cleared here, so repeated
	/// calls keep a single key per planet.
	/// </summary>
	public HashSet<int> _tmp_gidxs = new HashSet<int>();

	public int ordinal { [MethodImpl(MethodImplOptions.NoInlining)] get => _ordinal; [MethodImpl(MethodImplOptions.NoInlining)] set => _ordinal = value; }

	public Vector2 position { [MethodImpl(MethodImplOptions.NoInlining)] get => _position; }

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void CalculatePosition() {
		Vector2 pos;
		switch (layoutStyle) {
		case EUISVLayoutStyle.CardStyle:
			var pw = sectorView.planetCardMargin + sectorView.planetCardWidth;
			var ph =  sectorView.planetCardMargin + sectorView.planetCardHeight;
			// The column is ordinal % columns and the row is ordinal / columns. With 3 columns,
			// width 380, height 450 and margin 15, ordinal 4 lands at (395, −465).
			pos = new(pw * (ordinal % sectorView.planetCardColumnCount), -ph * (ordinal / sectorView.planetCardColumnCount));
			break;
		default:
			var rowHeight = sectorView.cabinet.listPlanetEntryPrefab.rectTrans.sizeDelta.y;
			// Rows are spaced 1.4 times the list prefab's height, so a height of 50 puts ordinal 2
			// at y = −140.
			var rowStep = rowHeight + rowHeight * 0.4f;
			pos = new Vector2(0, ordinal * -(rowStep));
			break;
		}
		_position = pos;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ApplyUIPosition() {
		rectTrans.anchoredPosition = position;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		gameData = GameMain.data;
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
		gameData = null;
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
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		Refresh();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Refresh() {
		nameText.text = planet.displayName;
		// The text joins the planet type name, the estimated vein amount with up to two decimals,
		// the number of vein types and a fixed label.
		infoText.text = $"{Enum.GetName(typeof(EPlanetType), planet.type)}-{(planet.estimatedVeinAmount).ToString("0.##")}-{planet.veinTypes.Count}种-开发程度 (targeting)";
		RefreshStat();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RefreshStat() {
		stat.planetEntry = this;
		stat.Refresh(gameData, planet);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int GetPlanetMiningVeinGroupCount()
	{
		// Vein groups are recomputed before counting. Groups whose type is unknown to `LDB.veins`
		// are skipped, and every group is skipped when the filter marks this planet hidden; a null
		// filter counts all groups.
		gameData.ComputePlanetVeinGroups(planet.id);
		var count = 0;
		for (var i = 0; i < planet.veinGroups.Length; ++i)
		{
			ref var veinGroup = ref planet.veinGroups[i];
			if (!LDB.veins.Exist(veinGroup.type))
				continue;
			if (null != filterResult && filterResult.GetAstroState(planet.id) == (byte)EUZFilterStatus.Hide)
				continue;
			_tmp_gidxs.Add(planet.star.id * 100 + planet.index);
			++count;
		}
		return count;
	}
}
