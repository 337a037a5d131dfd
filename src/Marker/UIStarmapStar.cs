/*
 * Starmap label for one star, holding its prefab, name text, bubble button, marker icons and
 * camera. A rename updates the text only when the event's id equals star.id.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIStarmapStar : ManualBehaviour
{
    public UIStarmap starmap;

    [SerializeField]
    public UIStarmapStarObject objPrefab;

    [SerializeField]
    public Text nameText;

    [SerializeField]
    public UIButton bubbleBtn;

    [SerializeField]
    public UIMarkerTipIcons markerIcons;

    [NonSerialized]
    public UIStarmapStarObject starObject;

    public StarData star;

    public GameHistoryData gameHistory;

    /// <summary>
    /// These two fields are runtime-only: Unity does not serialize them.
    /// </summary>
    [NonSerialized]
    public Vector2 projectedCoord;

    [NonSerialized]
    public bool projected;

    public Camera cam;

    public void OnStarDisplayNameChange(int astroId)
    {
        if (star.id == astroId)
        {
            nameText.text = star.displayName;
        }
    }
}
