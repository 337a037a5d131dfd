/*
 * Declares the state of a route panel ManualBehaviour. It holds an entry prefab, the controls for
 * adding a route (combo box, two buttons, their transforms), a warning text, and the scroll view
 * parts. Runtime fields hold the entries with a long-keyed dictionary and an active count, game
 * references, astro data, and the add-route mode and selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIAstroLogisticRoutePanel : ManualBehaviour
{
    [SerializeField]
    public UIAstroLogisticRouteEntry entryPrefab;
    [SerializeField]
    public RectTransform addRouteEntryRt;
    [SerializeField]
    public RectTransform addRouteBtnRt;
    [SerializeField]
    public UIComboBox addRouteComboBox;
    [SerializeField]
    public UIButton addRouteTopBtn;
    [SerializeField]
    public UIButton addRouteBtn;
    [SerializeField]
    public Text warningText;
    [SerializeField]
    public RectTransform scrollContentRect;
    [SerializeField]
    public RectTransform scrollVbarRect;
    [SerializeField]
    public RectTransform scrollViewportRect;
    [SerializeField]
    public RectTransform scrollViewRect;
    [SerializeField]
    public ScrollRect scrollRect;
    public Dictionary<long, int> entryDictionary;
    public List<UIAstroLogisticRouteEntry> entries;
    /// <summary>
    /// This is a count field of its own, separate from entries.Count, so the entries list can hold
    /// more items than this counts.
    /// </summary>
    public int activeEntryCount;
    public GameData gameData;
    public GalacticTransport galacticTransport;
    public AstroData[] astroData;
    public int astroId;
    public bool addRouteMode;
    public int selectAstroId;
}
