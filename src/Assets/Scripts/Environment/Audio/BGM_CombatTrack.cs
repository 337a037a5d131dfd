/*
 * A component for one combat music track. It holds an AudioSource array with a float volume array
 * and a playing index, loop start and end times, a beat length, a Vector4 array, and exit, ending,
 * cross-fade, extra-fade and delay timings. It also keeps runtime fade, direction and cooldown
 * values. The onTrackEnabled and onTrackDisabled events are static, each backed by a private
 * static delegate field, so a subscriber attaches once for the class rather than per track. Unity
 * calls OnEnable, OnDisable and Update, while UpdateMaster, UpdateWarp and UpdateSwapChain each
 * take a frame time.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;

public class BGM_CombatTrack : MonoBehaviour
{
    /// <summary>
    /// Not saved with the component, so controller is null until something assigns it at runtime.
    /// </summary>
    [NonSerialized]
    public BGM_CombatController controller;
    public AudioSource[] swapChain;
    public float loopStart;
    public float loopEnd;
    public float beatLength;
    public Vector4[] warpTunnels;
    public float naturalExitRangeStart;
    public float endingNTime;
    public float crossFadeTime;
    public float extraFadeTime;
    public float fadeInDelay;
    public float fadeOutDelay;
    public float volume;
    [Header("Runtime")]
    public int playingIndex;
    public bool everPlayed;
    public float[] scVols;
    public float silentTolerance;
    public float fade;
    public float direction;
    /// <summary>
    /// Static delegate fields shared by every track instance; they back the two static events
    /// declared below.
    /// </summary>
    private static Action<BGM_CombatTrack> _onTrackEnabled;
    private static Action<BGM_CombatTrack> _onTrackDisabled;
    public float warpCdTime;

    public AudioSource playingAudio
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FadeIn() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FadeOut() { }

    public static event Action<BGM_CombatTrack> onTrackEnabled
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
        }
    }

    public static event Action<BGM_CombatTrack> onTrackDisabled
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        add
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        remove
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnEnable() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDisable() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }

    /// <summary>
    /// willDisable is passed by ref, so this method can set the caller's own bool directly instead
    /// of returning it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateMaster(float dt, ref bool willDisable) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateWarp(float dt) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateSwapChain(float dt) { }

    /// <summary>
    /// Takes a single float time value; its meaning is not defined by anything shown here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void WarpTo(float ntime) { }

    public bool isInNaturalExitRange
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }

    public bool isEnding
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }
}
