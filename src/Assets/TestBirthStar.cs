/*
 * Exposes two float settings, setMass and setAge, in the Inspector; Start runs once before the
 * per-frame Update calls.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestBirthStar : MonoBehaviour
{
	public float setMass;
	public float setAge;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}
}
