using System;
using System.Collections.Generic;
using UnityEngine;

// The starmap window: the markers its planet labels show (indexed by markerId, the marker made from markerPrefab)
// and the one being inspected (-1 for none).
public class UIStarmap : ManualBehaviour
{
    [SerializeField]
    public UIStarmapMarker markerPrefab;

    [NonSerialized]
    public List<UIStarmapMarker> markers = new List<UIStarmapMarker>();

    [NonSerialized]
    public int inspectMarker = -1;
}
