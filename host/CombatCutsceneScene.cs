using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The combat cutscene: the window with its music source (a 10 s clip), black splash and cinematic bar, the cutscene
// director, and the cutscene manager with its quit button (its click leaves the cutscene; the scene prints it);
// the quit button sits at the top right, centred on screen pixel (1840, 1040).
public partial class Scene
{
	public UICombatCutscene combatCutscene;

	public int cutsceneQuitClicks;

	public void BuildCombatCutscene()
	{
		combatCutscene = Child<UICombatCutscene>(uiGame.transform, "Combat Cutscene");
		combatCutscene.gameObject.SetActive(false);
		RectTransform trans = (RectTransform)combatCutscene.transform;
		Stretch(trans);
		combatCutscene.bgmAudio = Child<AudioSource>(trans, "bgm");
		combatCutscene.bgmAudio.clip = AudioClip.Create("combat-cutscene-bgm", 441000, 2, 44100, false);
		combatCutscene.blackSplash = Child<CanvasGroup>(trans, "black-splash");
		combatCutscene.cinematicBar = Child<UICinematicBar>(trans, "cinematic-bar");
		combatCutscene.cutsceneDirector = Root("Cutscene Director").AddComponent<CutsceneDirector>();
		UICombatCutsceneManager manager = Child<UICombatCutsceneManager>(uiGame.transform, "Combat Cutscene Manager");
		RectTransform managerTrans = (RectTransform)manager.transform;
		Stretch(managerTrans);
		Button quit = Child<Button>(managerTrans, "quit-button");
		quit.gameObject.AddComponent<Image>();
		RectTransform quitTrans = (RectTransform)quit.transform;
		quitTrans.anchorMin = quitTrans.anchorMax = Vector2.one;
		quitTrans.sizeDelta = new Vector2(120f, 40f);
		quitTrans.anchoredPosition = new Vector2(-80f, -40f);
		manager.combatCutsceneQuit = quit.gameObject.AddComponent<UIButton>();
		manager.combatCutsceneQuit.onClick += data =>
		{
			cutsceneQuitClicks++;
			Console.WriteLine("cutscene: quit clicked at frame " + combatCutscene.localLogicFrameCount);
		};
		commands["cutscene"] = (scene, words) => scene.CutsceneCommand(words);
	}

	// cutscene [open | close]: opens or closes the cutscene (as the game's menu does), runs a frame, prints its state
	void CutsceneCommand(string[] words)
	{
		string what = words.Length > 1 ? words[1] : "";
		if (what == "open")
		{
			combatCutscene._Open();
			Console.WriteLine("cutscene: opened, cursor=" + Cursor.visible + ", game data " + (GameMain.data == null ? "cleared" : "kept"));
		}
		else if (what == "close")
		{
			combatCutscene._Close();
		}
		Frame();
		UICombatCutscene c = combatCutscene;
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
			"cutscene: open={0} cursor={1} demo={2} peaceMode={3} started={4} length={5} endTick={6} frame={7} mainTime={8:F3} skipped={9}",
			c.active, Cursor.visible, GameMain.demoDataReady && c.demoGameData == GameMain.data, GameMain.data.gameDesc.isPeaceMode,
			c.mainCutsceneStart, c.length, c.endTick, c.localLogicFrameCount, c.mainTime, c.cutsceneDirector.skipped));
	}
}
