/*
 * Keeps a shared static list of rect-and-camera pairs for enabled components, adding an entry on
 * enable and removing it on disable.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIScrollZone : MonoBehaviour
{
    public static List<Zone> allScrollTrans = new List<Zone>();

    public RectTransform trans;
    public Camera cam;
    public void OnEnable()
    {
        allScrollTrans.Add(new Zone(trans, cam));
    }

    public void OnDisable()
    {
        // Removal matches the struct by its field values, so trans and cam must not change while
        // enabled, or the old entry stays listed.
        allScrollTrans.Remove(new Zone(trans, cam));
    }

    public static bool inScroll { get; }

    public struct Zone
    {
        public RectTransform trans;
        public Camera cam;

        public Zone(RectTransform _trans, Camera _cam)
        {
            trans = _trans;
            cam = _cam;
        }
    }
}
