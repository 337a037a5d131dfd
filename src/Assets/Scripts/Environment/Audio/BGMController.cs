/*
 * Holds a set of AudioSource music tracks with float arrays for volume scaling, fade durations,
 * current and target volumes, and fade timers, plus three effect volumes each paired with a
 * target. Tracks are picked by the int constants declared here, which the static queries HasBGM,
 * IsPlaying and PlaybackTime and the static Playback call all take. A BGM_CombatController is
 * referenced for combat music, and combat state such as entry and playing counters and two history
 * arrays sits alongside it. Unity drives the instance through Awake, Start, LateUpdate,
 * OnApplicationPause and OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;

public class BGMController : MonoBehaviour
{
    /// <summary>
    /// Two int arrays for combat-music history. The helpers _TickHistoryBuffer, _RecordCombatEnter,
    /// _RecordCombatPlaying and _GetCombatHistoryCounter below work with them, and
    /// combatEnterCounter and combatPlayingCounter are the counters kept next to them.
    /// </summary>
    public int[] combatBGM_EnterHistory;
    public int[] combatBGM_PlayingHistory;
    /// <summary>
    /// Backing field for the static instance property.
    /// </summary>
    private static BGMController _instance;
    public AudioSource[] musics;
    public AudioSource advisorVoiceSource;
    public BGM_CombatController combatController;
    public float[] volumeScalers;
    public float[] fadeInDurs;
    public float[] fadeOutDurs;
    public int[] commonMusicIndex;
    /// <summary>
    /// The header text marks the following combat-music fields as runtime information not to be
    /// configured. They are public, so Unity still shows them in the inspector and serializes them.
    /// </summary>
    [Header("战斗音乐实时信息，请勿配置")]
    public int combatBGMIndex;
    public bool combatBGMState;
    public float combatBGMPlayingTime;
    public float combatBGMStoppedTime;
    public float combatBGMOutOfCombatTime;
    public float combatBGMEnterColdTime;
    public double combatBGMBaseAttackStrength;
    public double combatBGMHiveAttackStrength;
    public float combatBGMLocalPlanetTime;
    public int combatEnterCounter;
    public int combatPlayingCounter;
    /// <summary>
    /// Same note for the volume and playback state below: these are runtime values, not settings.
    /// </summary>
    [Header("实时信息，请勿配置")]
    [SerializeField]
    public float[] vols;
    [SerializeField]
    public float[] volsTar;
    public float[] fadeInTimes;
    public float[] fadeOutTimes;
    public bool[] loops;
    public float volumeFx1;
    public float volumeFx1Target;
    public float volumeFx2;
    public float volumeFx2Target;
    public float volumeFx3;
    public float volumeFx3Target;
    [SerializeField]
    public int playbackIndex;
    /// <summary>
    /// Track ids: the 31 constants below cover 0 through 30, each value used exactly once. Variants
    /// of one theme are not contiguous; for example, FACTORY_1 to FACTORY_3 are 6 to 8 but
    /// FACTORY_4 is 13 and FACTORY_5 is 24. A theme's tracks must therefore be listed one by one
    /// rather than taken as a numeric range.
    /// </summary>
    public const int MUTE = 0;
    public const int MAIN_THEME_PRE = 1;
    public const int MAIN_THEME_BODY = 2;
    public const int MAIN_THEME_BODY_2 = 21;
    public const int MAIN_THEME_BODY_3 = 22;
    public const int RISE_OF_THE_DARKFOG = 29;
    public const int UNIVERSE_1 = 3;
    public const int UNIVERSE_2 = 4;
    public const int UNIVERSE_3 = 5;
    public const int UNIVERSE_4 = 14;
    public const int DARK_FOG_HIVE = 28;
    public const int FACTORY_1 = 6;
    public const int FACTORY_2 = 7;
    public const int FACTORY_3 = 8;
    public const int FACTORY_4 = 13;
    public const int FACTORY_5 = 24;
    public const int PLANET_OCEAN = 9;
    public const int PLANET_OCEAN_1 = 15;
    public const int PLANET_OCEAN_2 = 16;
    public const int PLANET_OCEAN_3 = 25;
    public const int PLANET_LAVA = 10;
    public const int PLANET_LAVA_2 = 20;
    public const int PLANET_DESERT = 11;
    public const int PLANET_DESERT_2 = 26;
    public const int PLANET_ICE = 27;
    public const int DYSON_SPHERE_1 = 17;
    public const int DYSON_SPHERE_2 = 18;
    public const int DARK_FOG_BGM = 30;
    public const int BLACK_HOLE = 19;
    public const int PROLOGUE = 12;
    public const int MILKY_WAY = 23;
    public int applicationPaused;
    /// <summary>
    /// NonSerialized keeps Unity from saving these references with the component, so they stay null
    /// until assigned at runtime.
    /// </summary>
    [NonSerialized]
    public UIRoot uiRoot;
    [NonSerialized]
    public UIGame uiGame;
    [NonSerialized]
    public VFPreload loadingSplash;
    [NonSerialized]
    public Transform mainCameraTrans;
    public bool loadWorkEnded;
    public MusicEnvDesc currentEnv;
    public List<int> playList;
    public int spaceTime;
    public int planetTime;
    public List<int> _tmp_list;
    public float headPlayTime;
    public float listBreakTime;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateCombatLogic(float dt) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void _TickHistoryBuffer() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void _RecordCombatEnter() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void _RecordCombatPlaying() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void _GetCombatHistoryCounter() { }

    public static BGMController instance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
    }

    /// <summary>
    /// The getter returns 0 in every case, which equals MUTE.
    /// </summary>
    public static int BGM
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return 0;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool MusicIndexBypassFx(int index) { return default; }

    /// <summary>
    /// Unity runs Awake when the component loads and Start later, before its first frame update, so
    /// Start always follows Awake.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDestroy() { }

    /// <summary>
    /// LateUpdate runs each frame after every Update call of that frame has finished.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void LateUpdate() { }

    /// <summary>
    /// Unity passes true when the application pauses and false when it resumes; applicationPaused
    /// is the int field kept with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnApplicationPause(bool pause) { }

    /// <summary>
    /// HasBGM, IsPlaying and PlaybackTime are static and take a track id from the constants above,
    /// so no instance reference is needed to call them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasBGM(int bgmIndex) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsPlaying(int bgmIndex) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float PlaybackTime(int bgmIndex) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BreakCurrentLoop() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResetCurrentLoop() { }

    /// <summary>
    /// A call that gives only the index and the two fade times gets origin EPlaybackOrigin.Begin
    /// and offset 0f.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Playback(int bgmIndex, float fadeOutTime, float fadeInTime, EPlaybackOrigin origin = EPlaybackOrigin.Begin, float offset = 0f) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Init() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DeterminePlayList(Player player) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateLogic(float dt) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void CheckPlayList(float dt) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PlayHeadOfList() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnLoadingSplashLoad() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnLoadingSplashLoadHalf() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnLoadingSplashWorkEnd() { }
}
