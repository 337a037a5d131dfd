using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class UISV_StarEntry : ManualBehaviour
{
    public RectTransform rectTrans;
    public UISectorView sectorView;
    public RectTransform cardLayoutGroup;
    public RectTransform listLayoutGroup;
    public RectTransform diskLayoutGroup;
    public UISV_PlanetEntry cardPlanetEntryPrefab;
    public UISV_PlanetEntry listPlanetEntryPrefab;
    public UISV_PlanetEntry diskPlanetEntryPrefab;
    [NonSerialized]
    public UISV_PlanetEntry[] cardPlanetEntries;
    [NonSerialized]
    public UISV_PlanetEntry[] listPlanetEntries;
    [NonSerialized]
    public UISV_PlanetEntry[] diskPlanetEntries;
    public UISV_PlanetOrbits planetOrbits;
    public UIButton expandButton;
    public Image iconImage;
    public Text nameText;
    public Text typeText;
    public Text planetCountText;
    public Text distText;
    [Header("图标外观")]
    public Sprite mainSeqSprite;
    public Sprite giantStarSprite;
    public Sprite whiteDwarfSprite;
    public Sprite neutronStarSprite;
    public Sprite blackHoleSprite;
    public Gradient mainSeqStarColors;
    public Color whiteDwarfColor;
    public Color neutronStarColor;
    public Color blackHoleColor;
    public StarData star;
    public bool expanded;
    public EUISVLayoutStyle layoutStyle;
    public bool layoutStyleLocked;
    public int _position;
    public int planetEntriesHeight;
    public UISV_FilterResult filterResult;

    public int position { [MethodImpl(MethodImplOptions.NoInlining)] get => this._position; [MethodImpl(MethodImplOptions.NoInlining)] set => this._position = value; }

    public int height { [MethodImpl(MethodImplOptions.NoInlining)] get => UISectorView.STAR_ENTRY_HEIGHT + UISectorView.PLANET_AREA_HEIGHT * this.planetEntriesHeight; }
    public int boundMin { [MethodImpl(MethodImplOptions.NoInlining)] get => this.position - this.height; }
    public int boundMax { [MethodImpl(MethodImplOptions.NoInlining)] get => this.position; }
}
