/*
 * Exposes one integer, maxFactoryLoadingStage, in the Inspector; Start runs once before the
 * per-frame Update calls.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestBlockFactoryLoadingStage : MonoBehaviour
{
	public int maxFactoryLoadingStage;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}
}
