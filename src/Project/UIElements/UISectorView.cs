/*
 * Builds and runs a sector view panel in code: `Load` creates the GameObject, a scroll view, a
 * background panel with tab lines and five vertical sub-tabs, and a views group holding a
 * hierarchy view and a cabinet view, each linked back to this view. `_OnCreate` sets the card and
 * list layout numbers those children read when positioning entries. On open, it caches the game
 * data and player, opens the child views and shows the page for `tabIndex`. Each update re-creates
 * missing star entries, keeps the cabinet arrays non-null and updates the planet entry prefabs.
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

public class UISectorView : ManualBehaviour
{
	// the default heights of a star entry and of a row of its planet area
	public const int STAR_ENTRY_HEIGHT = 200;
	public const int PLANET_AREA_HEIGHT = 250;

	/// <summary>
	/// 根部范围矩形变换
	/// </summary>
	public RectTransform rectTrans;

	/// <summary>
	/// 视图布局分组矩形变换
	/// </summary>
	public RectTransform viewGroupTrans;

	/// <summary>
	/// 滚动器组件
	/// </summary>
	public ScrollRect scrollView;

	public UISV_TabLine tabLine;

	public UISV_Hierarchy hierarchy;

	public UISV_Cabinet cabinet;

	[Header("布局设置")]
	public int planetCardColumnCount;
	public int planetCardWidth;
	public int planetCardHeight;
	public int planetCardMargin;
	public int starEntryHeight;
	public int planetEntryHeight;

	[NonSerialized]
	public int tabIndex;

	[NonSerialized]
	public GameData gameData;

	[NonSerialized]
	public Player player;

	[NonSerialized]
	public VectorLF3 playerUPos;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static UISectorView Load(RectTransform parent, string name, Vector2 anchor, Vector2 pivot, Vector2 pos) {
		// Anchor, pivot and position are applied after the base overload, replacing its lower-left
		// anchor and (768, 72) position.
		var view = Load(parent, name);
		view.rectTrans.SetAnchor(anchor);
		view.rectTrans.SetPivot(pivot);
		view.rectTrans.anchoredPosition = pos;
		return view;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static UISectorView Load(RectTransform parent, string name)
	{
		var go = new GameObject(name);
        // Layer 5 is Unity's built-in UI layer; the object is kept inactive while its components
        // are being attached.
        go.layer = 5;
        go.SetActive(false);
		var view = go.AddComponent<UISectorView>();
        view.Init(UIManager.singleton);
		var trans = view.rectTrans = go.AddComponent<RectTransform>();
		trans.SetParent(parent);
		trans.SetAnchorSmart(TextAnchor.LowerLeft);
		trans.SetPivot(TextAnchor.LowerLeft);
		go.SetAnchoredPosition(new(768, 72));
		go.SetSizeDelta(1500, -140);
		// Content Background
		view.scrollView = ResManager.Inst(UZScrollView.ScrollView,
			trans,
			"content-background", new(0.5f, 0.5f), new(0, 0));
		view.scrollView.SetSizeDelta(0, 0);
		view.scrollView.content.pivot = new(0, 1);
		// The scroll view's own background image is turned off, and a panel is instantiated under
		// the view instead.
		view.scrollView.GetComponent<Image>().enabled = false;
		var bg = ResManager.Inst("TimelinePanel", view.rectTrans);
		{
			//Left tab line
			var ltl = view.tabLine = ResManager.Inst<UISV_TabLine>("VerticalTabLine", bg.transform,
				"Left tab line", new(0, 1), new(0, 0), new(0, 0));
            ltl.Init(UIManager.singleton);
			//Top tab line
			var ttl = ResManager.Inst<UISV_TabLine>("HorizontalTabLine", bg.transform,
				"Top tab line", new(0, 1), new(0, 0), new(0, 0));
            ttl.Init(UIManager.singleton);
			var tabs = ResManager.Inst<VerticalLayoutGroup>("table-group-vertical", bg.transform,
				"Tabs", new(0, 1), new(0, 1), new(0, 0));
			var upper = ResManager.Inst<LayoutElement>("Blank", tabs.transform,
				"Upper");
			upper.SetSize(0, 0);
			upper.flexibleHeight = 1;
			// Five sub-tabs with orders 0–4 sit between two blanks whose flexible height is 1
			// each, which pushes the tabs to the vertical middle of the group.
			for (var i = 0; i < 5; i++)
			{
				var subTab = ResManager.Inst<UI_VerticalSubTab>("VerticalSubTab", tabs.transform);
				subTab.GetComponent<RectTransform>().localScale = Vector3.one;
                ((IBehaviourInit)subTab).Init(UIManager.singleton);
				subTab.order = i;
			}
			var lower = ResManager.Inst<LayoutElement>("Blank", tabs.transform,
				"Lower");
			lower.SetSize(0, 0);
			lower.flexibleHeight = 1;
			var blank = ResManager.Inst<LayoutElement>("Blank", bg.transform,
				"Blank");
			blank.SetSize(0, 0);
			blank.SetLeft(70, true);
			blank.flexibleWidth = 1;
		}

		var viewGroup = view.viewGroupTrans = ResManager.Inst(UZTableView.TableGroup, trans, "views-group", new(0.5f, 0.5f), new(0, 0));
		viewGroup.pivot = new(0, 1);
		viewGroup.SetSizeDelta(0, 0);
		var hierarchy = view.hierarchy = ResManager.Inst<UISV_Hierarchy>("hierarchy-view", viewGroup,
			"hierarchy-view", new(0.5f, 0.5f), new(0.5f, 0.5f), new(0, 0));
		var cabinet = view.cabinet = ResManager.Inst<UISV_Cabinet>("cabinet-view", viewGroup,
			"cabinet-view", new(0.5f, 0.5f), new(0.5f, 0.5f), new(0, 0));
		// Both views need this back-reference because their entries read layout settings and
		// prefabs through `sectorView`.
		hierarchy.sectorView = cabinet.sectorView = view;

		return view;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		// These values override whatever was serialized; for example, the card step is 380 + 15 =
		// 395 horizontally and 450 + 15 = 465 vertically.
		planetCardColumnCount = 3;
		planetCardWidth = 380;
		planetCardHeight = 450;
		planetCardMargin = 15;
		starEntryHeight = STAR_ENTRY_HEIGHT;
		planetEntryHeight = PLANET_AREA_HEIGHT;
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
		hierarchy._Free();
		cabinet._Free();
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
		gameData = GameMain.data;
		player = gameData.mainPlayer;
		playerUPos = player.uPosition;
		tabLine._Open();
		hierarchy._Open();
		cabinet._Open();
		RefreshPage();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
		tabLine._Close();
		hierarchy._Close();
		cabinet._Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUpdate()
	{
		hierarchy._UpdateOnce();
		// Entries are re-ensured whenever the array is missing or any slot is still empty, so a
		// destroyed entry is recreated on the next update.
		if (hierarchy.starEntries == null || Array.Exists(hierarchy.starEntries, e => e == null))
			hierarchy.EnsureListedEntries();
		hierarchy.UpdateListedEntriesVisibilities(false);
		cabinet._UpdateOnce();
		// Empty arrays replace null so later code can iterate them without null checks.
		if (cabinet.cardPlanetEntries == null)
			cabinet.cardPlanetEntries = new UISV_PlanetEntry[0];
		if (cabinet.listPlanetEntries == null)
			cabinet.listPlanetEntries = new UISV_PlanetEntry[0];
		// The prefabs get their `sectorView` link and an update every frame, because list layout
		// reads the list prefab's height through `sectorView`.
		cabinet.cardPlanetEntryPrefab.sectorView = this;
		cabinet.cardPlanetEntryPrefab._UpdateOnce();
		cabinet.listPlanetEntryPrefab.sectorView = this;
		cabinet.listPlanetEntryPrefab._UpdateOnce();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetTabIndex(int index, bool force_refresh)
	{
		// Selecting the current tab again does nothing unless a refresh is forced.
		if (!force_refresh && index == tabIndex)
			return;
		tabIndex = index;
		RefreshPage();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RefreshPage()
	{
		hierarchy.gameObject.SetActive(tabIndex == 0);
		cabinet.gameObject.SetActive(tabIndex != 0);
		if (tabIndex == 0)
			hierarchy.layoutStyle = EUISVLayoutStyle.CardStyle;
		else {
			// Tab 1 uses layout style value 0 and shows the card group; tab 2 uses value 1 and
			// shows the list group; any higher tab hides both groups. Tab 0 shows the hierarchy,
			// always in card style.
			cabinet.layoutStyle = (EUISVLayoutStyle)(tabIndex - 1);
			cabinet.cardLayoutGroup.gameObject.SetActive(tabIndex == 1);
			cabinet.listLayoutGroup.gameObject.SetActive(tabIndex == 2);
		}
	}
}
