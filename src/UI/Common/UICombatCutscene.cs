using UnityEngine;

/// <summary>
/// Plays the combat cutscene over a demo game. It loads demo data on open, then drives
/// cutsceneDirector with a blackout, letterbox bars and a skip.
/// </summary>
public class UICombatCutscene : ManualBehaviour
{
	public GameDesc newGameDesc;

	public GameData demoGameData;

	public GameLoader demoGameLoader;

	public bool loadDemoGameTriggered;

	public bool loadDemoGameComplete;

	public bool mainCutsceneStart;

	public float blackoutTime;

	public float blackSplashAlpha;

	public float mainTime;

	public float length;

	public int endTick;

	public bool willSkip;

	public bool skipped;

	public bool hideCursor;

	public AudioSource bgmAudio;

	public CanvasGroup blackSplash;

	public UICinematicBar cinematicBar;

	public CutsceneDirector cutsceneDirector;

	public override void _OnCreate()
	{
	}

	public override void _OnDestroy()
	{
	}

	public override bool _OnInit()
	{
		return true;
	}

	public override void _OnFree()
	{
	}

	public override void _OnOpen()
	{
		// Keeps the cursor's visibility so _OnClose and the load callback can restore it.
		hideCursor = Cursor.visible;
		Cursor.visible = false;
		newGameDesc = new GameDesc
		{
			playerDefineActions = true
		};
		GameAchievementData achievementData = GameAchievementData.Create();
		newGameDesc.gameAchievementEnable = true;
		newGameDesc.isPeaceMode = true;
		newGameDesc.dysonSphereGenerateEnabled = false;
		newGameDesc.savedGameAchievementState = (byte)(achievementData.enabled ? 1u : 2u);
		newGameDesc.savedGameAchievements = achievementData.achievements;
		newGameDesc.savedGameAchievementLogs = achievementData.logs;
		newGameDesc.savedGameAchievementCounters = achievementData.counters;
		// Reset before loading; OnGameLoaderComplete acts only once demoDataReady is true again.
		GameMain.data = null;
		GameMain.demoDataReady = false;
		Loader.TryLoadGame(newGameDesc, EGameDataType.Demo, OnGameLoaderComplete, out demoGameLoader);
		// It stays subscribed until the demo data is ready or the panel closes.
		GameMain.statistics.onLoadComplete += OnGameLoaderComplete;
	}

	public override void _OnClose()
	{
		Cursor.visible = hideCursor;
		GameMain.statistics.onLoadComplete -= OnGameLoaderComplete;
	}

	public void OnGameLoaderComplete()
	{
		if (GameMain.demoDataReady)
		{
			demoGameData = GameMain.data;
			mainCutsceneStart = true;
			cutsceneDirector.StartCutscene(bgmAudio);
			length = cutsceneDirector.length;
			// At 60 logic frames a second, a 12.5 s cutscene ends at frame 750.
			endTick = (int)(length * 60f);
			Cursor.visible = hideCursor;
			GameMain.statistics.onLoadComplete -= OnGameLoaderComplete;
			// A skip requested before the data was ready runs right after the start.
			if (willSkip)
			{
				Skip();
			}
		}
	}

	public void Skip()
	{
		skipped = true;
		// With mainCutsceneStart false, _OnUpdate and _OnLateUpdate stop driving the director.
		mainCutsceneStart = false;
		blackoutTime = 0f;
		mainTime = length;
		cutsceneDirector.EndCutscene(bgmAudio);
	}

	public void End()
	{
		UICombatCutsceneManager.combatCutsceneManager.combatCutsceneQuit.button.onClick.Invoke();
	}

	public override void _OnUpdate()
	{
		// Invokes the quit button's click listeners once localLogicFrameCount reaches endTick.
		if (localLogicFrameCount >= endTick)
		{
			UICombatCutsceneManager.combatCutsceneManager.combatCutsceneQuit.button.onClick.Invoke();
			return;
		}
		if (skipped)
		{
			// Fades at 16 per second, about 1/16 s from full black to clear.
			blackSplashAlpha -= Time.deltaTime * 16f;
			if (blackSplashAlpha <= 0f)
			{
				skipped = false;
			}
		}
		blackSplash.alpha = blackSplashAlpha;
		// Lerp by deltaTime*4 closes about 6.7% of the remaining gap per frame at 60 fps.
		cinematicBar.current = Mathf.Lerp(cinematicBar.current, 1f, Time.deltaTime * 4f);
		cinematicBar.height = Mathf.RoundToInt(Mathf.Sin(Mathf.InverseLerp(0f, localLogicFrameCount - 0.5f, 30f) * MyConstant.PI) * cinematicBar.current);
		cinematicBar.normalHeight = Mathf.RoundToInt(Mathf.Sin(Mathf.InverseLerp(0f, localLogicFrameCount - 0.5f, 30f) * MyConstant.PI) * 60f);
		if (mainCutsceneStart && !cutsceneDirector.skipped)
		{
			// The first 0.25 s after the start fades the splash from 1 to 0 and holds the
			// director. The return also skips the cancel check below.
			if (blackoutTime < 0.25f)
			{
				blackoutTime += Time.deltaTime;
				blackSplash.alpha = Mathf.InverseLerp(0.25f, 0f, blackoutTime);
				return;
			}
			mainTime += Time.deltaTime;
			cutsceneDirector.UpdateCutscene(bgmAudio, mainTime);
		}
		if (VFInput.cancel)
		{
			Skip();
		}
	}

	public override void _OnLateUpdate()
	{
		// Same condition as _OnUpdate, so the late update stops after Skip or a skip on the
		// director's side.
		if (mainCutsceneStart && !cutsceneDirector.skipped)
		{
			cutsceneDirector.LateUpdateCutscene(bgmAudio, mainTime);
		}
	}
}
