/*
 * Holds an AudioSource reference, an int frame field and a last position; Unity calls Awake first,
 * then Start, then LateUpdate each frame after Update.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestAudio : MonoBehaviour
{
	public AudioSource au;
	public int frame;
	public Vector3 lastSpot;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void LateUpdate()
	{
	}
}
