/*
 * Sector-view orbit panel whose only work happens at creation, where it adds an empty child object
 * named Star under its rect transform. Every other lifecycle hook does nothing, and _OnInit
 * reports success.
 */
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Profiling;
using UnityEngine.Events;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;

public class UISV_PlanetOrbits : ManualBehaviour
{
	public RectTransform rectTrans;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnCreate()
	{
		// The new object is not kept in a field and gets a plain Transform rather than a
		// RectTransform. Each _OnCreate call adds another Star child.
		var star = new GameObject("Star");
		star.transform.SetParent(rectTrans);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnDestroy()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override bool _OnInit()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnFree()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnRegEvent()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void _OnUnregEvent()
	{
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
	public override void _OnUpdate()
	{
	}
}
