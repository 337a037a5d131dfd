/*
 * Mecha lab panel. _OnInit caches the game data and the main player's mecha lab. _OnRegEvent and
 * _OnUnregEvent add and remove the supply button listener, which flips lab.itemFeedPriority. The
 * supply icon sprites and bgSize are exposed for drawing the mini lab. _OnInit must run before any
 * click, because the handlers use lab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIMechaLab : ManualBehaviour
{
    [SerializeField]
    public RectTransform miniLabGroup;

    [SerializeField]
    public RectTransform miniLabBg;

    [SerializeField]
    public UIButton supplyButton;

    [SerializeField]
    public Image supplyToggleIcon;

    [SerializeField]
    public Sprite toggleOnSprite;

    [SerializeField]
    public Sprite toggleOffSprite;

    [SerializeField]
    public UIMechaLabItem labItemPrefab;

    public GameData gameData;

    public MechaLab lab;

    /// <summary>
    /// SortedDictionary keeps the item UIs ordered by their int key.
    /// </summary>
    public SortedDictionary<int, UIMechaLabItem> labItems;

    public UIGame uiGame;

    public List<int> _tmp_ints;

    public float _lerpFactorPos;

    [SerializeField]
    public float minBgSize;

    [NonSerialized]
    public UITechNode centerViewNode;

    public float lerpFactorPos
    {
        get
        {
            return _lerpFactorPos;
        }
        set
        {
            _lerpFactorPos = value;
        }
    }

    public float bgSize
    {
        get
        {
            // Blends from the background's current width toward 60 by lerpFactorPos, clamped to
            // 0..1. For example, a width of 200 at factor 0.5 gives 130; factor 0 returns the
            // current width, and 1 returns 60.
            return Mathf.Lerp(miniLabBg.sizeDelta.x, 60f, lerpFactorPos);
        }
    }

    public override bool _OnInit()
    {
        gameData = GameMain.data;
        lab = gameData.mainPlayer.mecha.lab;
        return true;
    }

    public override void _OnRegEvent()
    {
        supplyButton.button.onClick.AddListener(OnSupplyButtonClick);
    }

    public override void _OnUnregEvent()
    {
        // Removes the same handler that was added, so repeated register and unregister cycles do
        // not stack listeners.
        supplyButton.button.onClick.RemoveListener(OnSupplyButtonClick);
    }

    public void OnSupplyButtonClick()
    {
        lab.itemFeedPriority = !lab.itemFeedPriority;
    }

    public void SwitchAutoManageLabItems()
    {
        // The toggle is skipped when lab.forge tests false.
        if (lab.forge)
        {
            lab.forge.autoManageLabItems = !lab.forge.autoManageLabItems;
        }
    }
}
