/*
 * Keeps a starmap planet label in sync with game events. A display-name change rewrites the name
 * text only when the event's astro id matches this planet. A batch build refreshes the planet
 * marker and then recollects marker data, only for a factory that belongs to this planet.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class UIStarmapPlanet : ManualBehaviour
{
    public UIStarmap starmap;

    [SerializeField]
    public GameObject objPrefab;

    [SerializeField]
    public Text nameText;

    [SerializeField]
    public UIButton bubbleBtn;

    [SerializeField]
    public UIMarkerTipIcons markerIcons;

    [NonSerialized]
    public GameObject relatedObject;

    public PlanetData planet;

    public GameHistoryData gameHistory;

    public Renderer planetRenderer;

    public LineRenderer orbitRenderer;

    public Material planetMat;

    public Material orbitMat;

    public Material _defMat;

    public List<UIStarmapMarker> markerUIPool;

    public Vector2 projectedCoord;

    public bool projected;

    public void OnPlanetDisplayNameChange(int astroId)
    {
        if (planet.astroId == astroId)
        {
            nameText.text = planet.displayName;
        }
    }

    public void OnFactoryBatchBuild(PlanetFactory factory)
    {
        // The planet.factory check runs first, so a planet with no factory ignores every
        // batch-build event. When both tests pass, UpdateMarker_Planet runs before
        // RecollectMarkerData.
        if (planet.factory != null && factory.planet == planet)
        {
            UpdateMarker_Planet();
            RecollectMarkerData();
        }
    }
}
