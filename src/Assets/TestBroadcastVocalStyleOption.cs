/*
 * Exposes an int array, bvStyles, and two Inspector toggles, apply and read; Unity calls Start
 * once and then Update every frame.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestBroadcastVocalStyleOption : MonoBehaviour
{
	public int[] bvStyles;
	public bool apply;
	public bool read;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}
}
