/*
 * A component holding an array of BGM_CombatTrack objects with a current index and a playing
 * track, background fade speeds, and game and background volume values. The static combatVolume
 * and CombatBGMEnabled fields are shared by every instance. OnTrackEnabled and OnTrackDisabled
 * each take a BGM_CombatTrack, matching the Action<BGM_CombatTrack> type of that class's static
 * events. CombatEnter takes a track index, and Unity calls OnEnable and OnDisable.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class BGM_CombatController : MonoBehaviour
{
    public BGM_CombatTrack[] tracks;
    public int trackIndex;
    public float backgroundFadeInSpeed;
    public float backgroundFadeOutSpeed;
    /// <summary>
    /// Static, so one value is shared across all controller instances rather than kept per
    /// component.
    /// </summary>
    public static float combatVolume;
    public static bool CombatBGMEnabled;
    public float gameVolume;
    public bool isInGame;
    public float fastFadeInCoef;
    [Header("Runtime")]
    public float backgroundVolume;
    public BGM_CombatTrack playingTrack;
    /// <summary>
    /// Track indices OBSERVATION 1, DETECTION 2 and PLAN 3 lie between MIN 1 and MAX 4. COUNT 3
    /// equals MAX minus MIN, so the valid indices are 1 to 3 with MAX itself excluded.
    /// </summary>
    public const int OBSERVATION = 1;
    public const int DETECTION = 2;
    public const int PLAN = 3;
    public const int MIN = 1;
    public const int MAX = 4;
    public const int COUNT = 3;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnEnable() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDisable() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetVolume(float vol) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public float _gameVolMapping(float vol) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateGameState(bool inGame, float dt) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateLogic(float dt) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CombatEnter(int tIndex) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CombatExit() { }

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

    /// <summary>
    /// The signature matches Action&lt;BGM_CombatTrack&gt;, so this method can be added to a
    /// track's static onTrackEnabled event; the method below fits onTrackDisabled the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnTrackEnabled(BGM_CombatTrack track) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnTrackDisabled(BGM_CombatTrack track) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static BGM_CombatController() { }
}
