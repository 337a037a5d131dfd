/*
 * Holds a filter state byte for each astro, in a fixed-size array indexed directly by star or
 * planet id. An entry of `byte.MaxValue` means "unset", and reads of such an entry return
 * `unifiedState` instead. `Init` must run before any get or set, and `Free` drops the array.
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

public class UISV_FilterResult
{
	public byte unifiedState;

	public byte[] galaxyAstros;

	/// <summary>
	/// Every id passed to the setters or getters must be below this length, or the array access
	/// throws.
	/// </summary>
	public const int LENGTH = 102500;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Init()
	{
		galaxyAstros = new byte[LENGTH];
		Reset();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Free()
	{
		galaxyAstros = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetUnifiedState(int state)
	{
		// The state is truncated to a byte, so 256 is stored as 0.
		unifiedState = (byte)state;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetStarState(StarData star, int state)
	{
		// Writing 255 here makes the entry read as unset, so it falls back to `unifiedState`.
		galaxyAstros[star.id] = (byte)state;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetPlanetState(PlanetData planet, int state)
	{
		galaxyAstros[planet.id] = (byte)state;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int GetAstroState(int astroId)
	{
		var state = galaxyAstros[astroId];
		// For example, an unset entry with `unifiedState` 2 returns 2.
		if (state == byte.MaxValue)
			state = unifiedState;
		return state;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int GetStarState(StarData star)
	{
		var state = galaxyAstros[star.id];
		if (state == byte.MaxValue)
			state = unifiedState;
		return state;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public int GetPlanetState(PlanetData planet)
	{
		var state = galaxyAstros[planet.id];
		if (state == byte.MaxValue)
			state = unifiedState;
		return state;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Reset()
	{
		// After reset, every entry is unset and `unifiedState` is 0, so every read returns 0 until
		// something is set.
		Array.Fill(galaxyAstros, byte.MaxValue);
		unifiedState = 0;
	}
}
