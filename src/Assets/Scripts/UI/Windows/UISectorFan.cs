using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Tracks the pointer through Unity's enter and exit events; hovering follows them.
/// </summary>
public class UISectorFan : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
	public UISectorGraph graph;

	public Image fanImage;

	public RectTransform rect;

	public Transform trans;

	// the fan's raw image and icon
	public Transform rawTrans;

	public Transform iconTrans;

	// the fan's label
	public Text spriteName;

	// where the fan starts, as a fraction of the circle
	public float rotation;

	public bool enableIndexer;

	public bool enableHighlight;

	public bool enableSelectBlink;

	public bool hasPointerEnterExit;

	// the pointer is over this fan
	[NonSerialized]
	public bool hovering;

	// the part of the circle the fan fills
	public float fillAmount
	{
		get
		{
			return fanImage.fillAmount;
		}
		set
		{
			fanImage.fillAmount = value;
		}
	}

	// the fan image's shift from the fan's centre
	public float offsetX
	{
		get
		{
			return fanImage.rectTransform.anchoredPosition.x;
		}
		set
		{
			// Part of a Vector2 property can't be set in place, so a whole new position is
			// written, keeping the current y.
			fanImage.rectTransform.anchoredPosition = new Vector2(value, offsetY);
		}
	}

	public float offsetY
	{
		get
		{
			return fanImage.rectTransform.anchoredPosition.y;
		}
		set
		{
			// Same as offsetX: the current x is kept while y changes.
			fanImage.rectTransform.anchoredPosition = new Vector2(offsetX, value);
		}
	}

	public void SetColor(Color color)
	{
		fanImage.color = color;
	}

	public void SetSprite(Sprite sprite)
	{
		fanImage.sprite = sprite;
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		hovering = true;
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		hovering = false;
	}
}
