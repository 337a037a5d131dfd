/*
 * Holds an AudioSource, a BGM_CombatController and two flags; Unity calls Update every frame and
 * calls OnGUI during GUI event passes.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class TestCombatMusic : MonoBehaviour
{
	public AudioSource normal;
	public BGM_CombatController controller;
	public bool combatMusicEnabled;
	public bool inGame;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void OnGUI()
	{
	}
}
