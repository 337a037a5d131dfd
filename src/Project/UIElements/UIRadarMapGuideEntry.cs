/*
 * Holds one radar-map marker: it stores a guide type and a position, and picks the marker icon's
 * sprite and size from that type. Set is the entry point. When the type differs from the stored
 * one, it first clears the object, item and position data through OnObjectChange and then restyles
 * the icon.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class UIRadarMapGuideEntry : ManualBehaviour
{

	[SerializeField]
	public UIZS_RadarMap parent;

	[SerializeField]
	public RectTransform rectTrans;

	[SerializeField]
	public Image markIcon;

	[SerializeField]
	public Sprite arrowSprite;

	[SerializeField]
	public Sprite baseSprite;

	[SerializeField]
	public Sprite hiveSprite;

	[SerializeField]
	public Sprite tinderSprite;

	/// <summary>
	/// Starts at a sentinel value so that the first Set with a real type counts as a change, and
	/// Set uses it to skip the alpha reset on that first call.
	/// </summary>
	[NonSerialized]
	public ERadarMapGuideType guideType = (ERadarMapGuideType)114514;

	[NonSerialized]
	public int objId;

	[NonSerialized]
	public int itemId;

	[NonSerialized]
	public Vector3 rpos;

	public Camera mapCam;

	public float parentWidth;

	public float maxDist = 14.3f;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Set(ERadarMapGuideType _guideType, Vector3 _rpos)
	{
		if (this.guideType != _guideType)
		{
			OnObjectChange();
			if (this.guideType != (ERadarMapGuideType)114514)
				markIcon.color = new Color(markIcon.color.r, markIcon.color.g, markIcon.color.b, 1);
			// Types without a case keep whatever sprite and size the icon already had.
			switch (_guideType)
			{
				case ERadarMapGuideType.Death:
					markIcon.overrideSprite = arrowSprite;
					markIcon.rectTransform.sizeDelta = new Vector2(32, 32);
					break;
				case ERadarMapGuideType.DysonAbsorbProj:
					markIcon.overrideSprite = baseSprite;
					markIcon.rectTransform.sizeDelta = new Vector2(24, 24);
					break;
				case ERadarMapGuideType.GrassField:
					markIcon.overrideSprite = hiveSprite;
					markIcon.rectTransform.sizeDelta = new Vector2(32, 32);
					break;
			}
		}
		// These are stored after the reset, so the passed position replaces the zero vector that
		// OnObjectChange left. Callers must set objId and itemId again after a type change.
		this.guideType = _guideType;
		this.rpos = _rpos;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnOpen()
	{

	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnClose()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnObjectChange()
	{
		objId = 0;
		itemId = 0;
		rpos = new();
	}
}
