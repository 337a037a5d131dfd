/*
 * Handles left clicks on a starmap marker by toggling which marker the starmap inspects. The
 * starmap's inspectMarker index is shared among markers, with -1 meaning none. Selecting a marker
 * returns the previously inspected one's title to the small, centered, wrapping style and gives
 * this marker a larger left-aligned title that may overflow. Clicking the inspected marker again
 * clears the selection.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class UIStarmapMarker : ManualBehaviour
{
    public const int kThumbnailDefaultWidth = 20;

    [SerializeField]
    public UIStarmap starmap;

    [SerializeField]
    public Text titleText;

    [SerializeField]
    public RectTransform titleTextRT;

    [SerializeField]
    public Image thumbnailIcon;

    [SerializeField]
    public Text thumbnailWord;

    [SerializeField]
    public RectTransform thumbnailRT;

    [SerializeField]
    public Color thumbnailBgColor;

    [SerializeField]
    public Color thumbnailBgHoverColor;

    [SerializeField]
    public Color thumbnailIconHoverColor;

    [SerializeField]
    public Color thumbnailIconNormalColor;

    [SerializeField]
    public RectTransform nodeRect;

    [SerializeField]
    public RectTransform buttonRT;

    [SerializeField]
    public UIButton bgButton;

    [SerializeField]
    public RectTransform parentRT;

    [NonSerialized]
    public int markerId;

    public int iconImageId;

    public float timer;

    [NonSerialized]
    public PlanetData planet;

    /// <summary>
    /// The data argument is unused, and any button other than left does nothing.
    /// </summary>
    public void OnButtonClick(int data, PointerEventData.InputButton inputButton)
    {
        if (inputButton == PointerEventData.InputButton.Left)
        {
            if (starmap.inspectMarker != markerId)
            {
                // The >= 0 guard keeps -1 from being used as an index into starmap.markers.
                if (starmap.inspectMarker >= 0)
                {
                    UIStarmapMarker inspected = starmap.markers[starmap.inspectMarker];
                    inspected.titleText.alignment = TextAnchor.MiddleCenter;
                    inspected.titleText.fontSize = 12;
                    inspected.titleText.horizontalOverflow = HorizontalWrapMode.Wrap;
                }

                starmap.inspectMarker = markerId;
                titleText.alignment = TextAnchor.MiddleLeft;
                titleText.fontSize = 15;
                titleText.horizontalOverflow = HorizontalWrapMode.Overflow;
                // Resizing comes after the restyle so the size reflects the new font and overflow
                // settings.
                UpdateProperSize();
            }
            else
            {
                // A second click on the inspected marker sets inspectMarker back to -1, the value
                // the guard above skips.
                starmap.inspectMarker = -1;
                titleText.alignment = TextAnchor.MiddleCenter;
                titleText.fontSize = 12;
                titleText.horizontalOverflow = HorizontalWrapMode.Wrap;
                UpdateProperSize();
            }
        }
    }
}
