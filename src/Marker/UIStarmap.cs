using System;
using System.Collections.Generic;
using UnityEngine;

// The starmap window: the markers its planet labels show (indexed by markerId, the marker made from markerPrefab)
// and the one being inspected (-1 for none). It shows when the game opens it.
public class UIStarmap : ManualBehaviour
{
    [SerializeField]
    public UIStarmapMarker markerPrefab;

    [NonSerialized]
    public List<UIStarmapMarker> markers = new List<UIStarmapMarker>();

    [NonSerialized]
    public int inspectMarker = -1;

    public override void _OnCreate()
    {
        gameObject.SetActive(false);
    }
}
