/*
 * Holds the planet body's renderer and a material assigned at runtime, and destroys that material
 * when the component itself is destroyed.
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

public class UIRadarMapPlanetOrbit : MonoBehaviour
{
	public Renderer planetBodyRenderer;

	[NonSerialized]
	public Material planetMat;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnDestroy()
	{
		Destroy(planetMat);
	}
}
