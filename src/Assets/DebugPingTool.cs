/*
 * Receives pointer clicks through Unity's event system and keeps the last ping result in a static
 * field that every instance shares.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;

public class DebugPingTool : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// NonSerialized keeps this out of saved scene data, so it starts as false on each load.
	/// </summary>
	[NonSerialized]
	public bool originRaycastTarget;
	//记录上一次透视的结果
	public static string lastPing;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnEnable()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDisable()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
	{
	}
}
