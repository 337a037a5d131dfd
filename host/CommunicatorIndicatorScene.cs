using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The communicator indicator over the host's game (the main player on its birth planet, with its controller and
// path): the window fills the screen; its indicator rect holds the hint rect; the canvas camera (orthographic, 10 in front of
// the canvas) draws the UI.
public partial class Scene
{
	public UICommunicatorIndicator communicatorIndicator;

	public void BuildCommunicatorIndicator()
	{
		if (ManualBehaviour.canvasCamera == null)
		{
			Camera camera = Root("UI Camera").AddComponent<Camera>();
			camera.orthographic = true;
			camera.orthographicSize = Screen.height / 2f;
			camera.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, -10f);
			ManualBehaviour.canvasCamera = camera;
		}
		communicatorIndicator = Child<UICommunicatorIndicator>(uiGame.transform, "Communicator Indicator");
		communicatorIndicator.gameObject.SetActive(false);
		RectTransform trans = (RectTransform)communicatorIndicator.transform;
		Stretch(trans);
		communicatorIndicator.rect = Child<RectTransform>(trans, "indicator");
		communicatorIndicator.rect.sizeDelta = new Vector2(64f, 64f);
		Image hint = Child<Image>(communicatorIndicator.rect, "hint");
		hint.raycastTarget = false;
		hint.rectTransform.sizeDelta = new Vector2(200f, 40f);
		communicatorIndicator.hintRect = hint.rectTransform;
		communicatorIndicator.vert = new VectorLF3[6];
		communicatorIndicator.scrPos = new Vector3[7];
		commands["indicator"] = (scene, words) => scene.IndicatorCommand(words);
	}

	// indicator [path PLANETID [unfinished] | arrive | state NAME]: opens the indicator (as the game does), changes the
	// player's path, arrival or movement state, runs a frame and prints the indicator
	void IndicatorCommand(string[] words)
	{
		communicatorIndicator._Open();
		GameData data = communicatorIndicator.gameData;
		Player player = data.mainPlayer;
		string what = words.Length > 1 ? words[1] : "";
		if (what == "path")
		{
			int planetId = (int)Number(words[2]);
			player.planetPath.endPlanet = data.galaxy.stars[planetId / 100 - 1].planets[planetId % 100 - 1];
			player.planetPath.notDoneYet = words.Length > 3 && words[3] == "unfinished";
		}
		else if (what == "arrive")
		{
			data.history.unlockedTechs.Add((int)GameData.ARRIVE_FLAG(communicatorIndicator.birthStarId));
		}
		else if (what == "state")
		{
			player.controller.movementState = Enum.Parse<EMovementState>(words[2], true);
		}
		Frame();
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "indicator: hint={0} target={1} scrPos0={2} rect={3}",
			communicatorIndicator.hintRect.gameObject.activeSelf ? "shown" : "hidden", (Vector3)communicatorIndicator.vert[0], communicatorIndicator.scrPos[0], communicatorIndicator.rect.position));
	}
}
