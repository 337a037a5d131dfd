/*
 * One entry in the mecha lab list: icon, count text, tip button, percent image and warning or
 * normal colors. itemId and yTarget are runtime-only; y is serialized. dblClickTime and
 * dblClickObj hold double-click state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UIMechaLabItem : MonoBehaviour
{
    [SerializeField]
    public RectTransform trans;

    [SerializeField]
    public Image iconImage;

    [SerializeField]
    public Text countText;

    [SerializeField]
    public UIButton iconTip;

    [SerializeField]
    public Image percentImage;

    [SerializeField]
    public Color warningColor;

    [SerializeField]
    public Color normalColor;

    [NonSerialized]
    public int itemId;

    [NonSerialized]
    public float yTarget;

    public float y;

    public double dblClickTime;

    public int dblClickObj;
}
