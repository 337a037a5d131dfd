/*
 * Has only an OnGUI callback, which Unity may call several times per frame for GUI events.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestBattleBase : MonoBehaviour
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnGUI()
	{
	}
}
