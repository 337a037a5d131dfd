/*
 * Lays out one star row of a sector view and builds its planet entries on demand.
 * CalculatePosition turns the ordinal order into a negative vertical position, and ApplyUIPosition
 * moves the RectTransform there. UpdatePlanetEntriesIfNecessary picks the entry array, prefab and
 * group of the current layout style and sets the planet area's row count. It creates that style's
 * entries once, and height, boundMin and boundMax are read from the position and that row count.
 */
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

    /// <summary>
    /// A plain wrapper over _position, so setting either one changes both.
    /// </summary>
    public int position { [MethodImpl(MethodImplOptions.NoInlining)] get => this._position; [MethodImpl(MethodImplOptions.NoInlining)] set => this._position = value; }

    /// <summary>
    /// The row count scales the planet area, so a star with 3 rows is STAR_ENTRY_HEIGHT plus three
    /// PLANET_AREA_HEIGHTs tall.
    /// </summary>
    public int height { [MethodImpl(MethodImplOptions.NoInlining)] get => UISectorView.STAR_ENTRY_HEIGHT + UISectorView.PLANET_AREA_HEIGHT * this.planetEntriesHeight; }
    /// <summary>
    /// Positions grow downward as negative numbers, so the entry spans from position down to
    /// position minus height.
    /// </summary>
    public int boundMin { [MethodImpl(MethodImplOptions.NoInlining)] get => this.position - this.height; }
    public int boundMax { [MethodImpl(MethodImplOptions.NoInlining)] get => this.position; }

    // its place in the hierarchy's order, counted down from the top
    public float hierarchyOrdinalOrder;
    public Overall overall;

    // the star's distances: from the player, and from the player's station
    public struct Overall
    {
        public double distance;
        public double ltdistance;
    }

    // shows the star: its name and its number of planets
    public void Refresh()
    {
        this.nameText.text = this.star.name;
        this.planetCountText.text = this.star.planetCount.ToString();
    }

    public void CalculatePosition()
    {
        // The cast truncates toward zero before negating, so an order of 120.7 gives position
        // -120.
        this.position = -(int)this.hierarchyOrdinalOrder;
    }

    public void ApplyUIPosition()
    {
        this.rectTrans.anchoredPosition = new Vector2(0f, this.position);
    }

    // sizes the star's planet area to the rows of its layout style, and makes the entries of the star's planets in
    // that style when it has none in that style yet
    public void UpdatePlanetEntriesIfNecessary()
    {
        // A ref local, so the array created below is stored in whichever style field was chosen;
        // disk style is the default when the style is neither card nor list.
        ref UISV_PlanetEntry[] entries = ref this.diskPlanetEntries;
        UISV_PlanetEntry prefab = this.diskPlanetEntryPrefab;
        RectTransform group = this.diskLayoutGroup;
        if (this.layoutStyle == EUISVLayoutStyle.CardStyle)
        {
            entries = ref this.cardPlanetEntries;
            prefab = this.cardPlanetEntryPrefab;
            group = this.cardLayoutGroup;
        }
        else if (this.layoutStyle == EUISVLayoutStyle.ListStyle)
        {
            entries = ref this.listPlanetEntries;
            prefab = this.listPlanetEntryPrefab;
            group = this.listLayoutGroup;
        }
        // Only card style uses several columns; list and disk lay out one planet per row.
        int columns = this.layoutStyle == EUISVLayoutStyle.CardStyle ? this.sectorView.planetCardColumnCount : 1;
        // Rounds up, so 7 planets in 3 columns give (7 + 2) / 3 = 3 rows, a single column gives 7,
        // and a star with no planets gives 0.
        this.planetEntriesHeight = (this.star.planetCount + columns - 1) / columns;
        // The row count is updated first, so switching back to a style that already has entries
        // reuses them; entries of other styles are left as they are.
        if (entries != null)
        {
            return;
        }
        // With zero planets this is an empty but non-null array, so later calls take the early
        // return.
        entries = new UISV_PlanetEntry[this.star.planetCount];
        for (int i = 0; i < entries.Length; i++)
        {
            // Each entry is parented to the style's group, and its fields are set before it
            // computes and applies its own position. This relies on star.planets having at least
            // planetCount items.
            UISV_PlanetEntry entry = entries[i] = Instantiate(prefab, group);
            entry.sectorView = this.sectorView;
            entry.starEntry = this;
            entry.planet = this.star.planets[i];
            entry.layoutStyle = this.layoutStyle;
            entry.ordinal = i;
            entry.CalculatePosition();
            entry.ApplyUIPosition();
        }
    }
}
