/*
 * Declares the state of a ManualBehaviour for one logistics route entry. It holds serialized
 * references to the parent panel, its own RectTransform, two group objects, and a name text. It
 * also holds three simple item buttons with icons, station count and distance texts, an item
 * button prefab and two sprites. Runtime fields hold item ids, item buttons, game references and
 * two astro ids with a distance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIAstroLogisticRouteEntry : ManualBehaviour
{
    [SerializeField]
    public UIAstroLogisticRoutePanel routePanel;
    [SerializeField]
    public RectTransform rt;
    [SerializeField]
    public GameObject simpleItemsGroupGo;
    [SerializeField]
    public GameObject itemsGroupGo;
    [SerializeField]
    public Text nameText;
    [SerializeField]
    public UIButton simpleItemBtn0;
    [SerializeField]
    public UIButton simpleItemBtn1;
    [SerializeField]
    public UIButton simpleItemBtn2;
    [SerializeField]
    public Image simpleItemIcon0;
    [SerializeField]
    public Image simpleItemIcon1;
    [SerializeField]
    public Image simpleItemIcon2;
    [SerializeField]
    public Text stationCountText;
    [SerializeField]
    public Text distanceText;
    [SerializeField]
    public UIButton itemBtnPrefab;
    [SerializeField]
    public Sprite addItemSprite;
    [SerializeField]
    public Sprite fullTransparentSprite;
    /// <summary>
    /// The item ids and the item buttons are two separate lists, and none of the fields declared
    /// here keeps their lengths in step.
    /// </summary>
    public List<int> itemIds;
    public List<UIButton> itemBtns;
    public GameData gameData;
    public GalacticTransport galacticTransport;
    public int thisAstroId;
    public int otherAstroId;
    public double astroDistance;
}
