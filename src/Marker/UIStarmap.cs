using System;
using System.Collections.Generic;
using UnityEngine;

// The starmap window: a name label for each star and planet of the running game's galaxy (made from the label
// prefabs when the window is initialised, destroyed when it is freed), the markers its planet labels show (indexed
// by markerId, the marker made from markerPrefab) and the one being inspected (-1 for none). It shows when the game
// opens it.
public class UIStarmap : ManualBehaviour
{
    // star labels in a row along the top, the labels of each star's planets in a column below it
    public const float kLabelLeft = 20f, kLabelTop = 1040f, kLabelSpacing = 230f;

    [SerializeField]
    public UIStarmapMarker markerPrefab;

    [SerializeField]
    public UIStarmapStar starUIPrefab;

    [SerializeField]
    public UIStarmapPlanet planetUIPrefab;

    [NonSerialized]
    public List<UIStarmapStar> starUIs = new List<UIStarmapStar>();

    [NonSerialized]
    public List<UIStarmapPlanet> planetUIs = new List<UIStarmapPlanet>();

    [NonSerialized]
    public List<UIStarmapMarker> markers = new List<UIStarmapMarker>();

    [NonSerialized]
    public int inspectMarker = -1;

    public override void _OnCreate()
    {
        gameObject.SetActive(false);
    }

    public override bool _OnInit()
    {
        foreach (StarData star in GameMain.data.galaxy.stars)
        {
            UIStarmapStar starUI = Label(starUIPrefab, star.index, 0);
            starUI.star = star;
            starUI.starmap = this;
            starUI.nameText.text = star.displayName;
            starUIs.Add(starUI);
            foreach (PlanetData planet in star.planets)
            {
                UIStarmapPlanet planetUI = Label(planetUIPrefab, star.index, planet.index + 1);
                planetUI.planet = planet;
                planetUI.starmap = this;
                planetUI.nameText.text = planet.displayName;
                planetUIs.Add(planetUI);
            }
        }
        return true;
    }

    public override void _OnFree()
    {
        foreach (UIStarmapStar starUI in starUIs)
        {
            Destroy(starUI.gameObject);
        }
        foreach (UIStarmapPlanet planetUI in planetUIs)
        {
            Destroy(planetUI.gameObject);
        }
        starUIs.Clear();
        planetUIs.Clear();
        markers.Clear();
        inspectMarker = -1;
    }

    private T Label<T>(T prefab, int column, int row) where T : ManualBehaviour
    {
        T label = Instantiate(prefab, transform);
        label.gameObject.SetActive(true);
        ((RectTransform)label.transform).anchoredPosition = new Vector2(kLabelLeft + column * kLabelSpacing, kLabelTop - row * kLabelSpacing);
        return label;
    }
}
