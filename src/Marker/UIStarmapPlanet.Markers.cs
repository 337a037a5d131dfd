using System.Collections.Generic;
using UnityEngine;

public partial class UIStarmapPlanet
{
    // the vertical step between the markers listed under the planet's name
    public const float kMarkerSpacing = 30f;

    // One opened marker under the label for each marker the planet's factory holds, made from the starmap's prefab
    // when the pool runs short (its markerId is its place in the starmap's markers); the rest closed.
    public void UpdateMarker_Planet()
    {
        // Needs the planet to have a factory.
        List<PlanetFactory.Marker> factoryMarkers = planet.factory.markers;
        // The pool only grows; markers beyond the factory's count are closed and kept for reuse,
        // never destroyed.
        while (markerUIPool.Count < factoryMarkers.Count)
        {
            UIStarmapMarker marker = Instantiate(starmap.markerPrefab, transform);
            marker.starmap = starmap;
            marker.parentRT = (RectTransform)transform;
            marker.markerId = starmap.markers.Count;
            starmap.markers.Add(marker);
            markerUIPool.Add(marker);
        }
        for (int i = 0; i < markerUIPool.Count; i++)
        {
            UIStarmapMarker marker = markerUIPool[i];
            if (i < factoryMarkers.Count)
            {
                marker.planet = planet;
                marker._Open();
                // Row i sits i + 1 steps below the anchor, leaving the first step to the name: i =
                // 0 at -30, i = 2 at -90.
                marker.rectTrans.anchoredPosition = new Vector2(0f, -(i + 1) * kMarkerSpacing);
            }
            else
            {
                marker._Close();
            }
        }
    }

    // The opened markers take their data from the factory's markers: icon, thumbnail word and title, then their size.
    public void RecollectMarkerData()
    {
        List<PlanetFactory.Marker> factoryMarkers = planet.factory.markers;
        for (int i = 0; i < factoryMarkers.Count; i++)
        {
            // The pool must hold at least as many markers as the factory, so UpdateMarker_Planet
            // has to run after the factory's markers grow.
            UIStarmapMarker marker = markerUIPool[i];
            marker.iconImageId = factoryMarkers[i].icon;
            marker.thumbnailWord.text = factoryMarkers[i].word;
            marker.titleText.text = factoryMarkers[i].name;
            marker.UpdateProperSize();
        }
    }
}
