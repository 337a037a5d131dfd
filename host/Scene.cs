using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The game's scene, built in code as the engine would load it: the event system, GameMain with the game data from
// the game's own loader, and the UI root with the in-game UI and its windows. Frame() runs the player loop once.
public partial class Scene
{
	public static Scene current;

	// input lines that other game code's calls stand behind (a picker's Popup...): name -> action on the line's words
	public static readonly Dictionary<string, Action<Scene, string[]>> commands = new Dictionary<string, Action<Scene, string[]>>();

	public readonly List<GameObject> roots = new List<GameObject>();

	public EventSystem eventSystem;

	public GameMain gameMain;

	public UIRoot uiRoot;

	public UIGame uiGame;

	public Scene(int seed = 1)
	{
		// Only one scene is current: making a new one unloads the previous one's roots first.
		current?.Unload();
		current = this;
		eventSystem = Root("EventSystem").AddComponent<EventSystem>();
		gameMain = Root("GameMain").AddComponent<GameMain>();
		// The game is loaded and one frame run before the UI root or any window is built.
		Loader.TryLoadGame(new GameDesc { galaxySeed = seed }, EGameDataType.Normal, null, out _);
		Frame();
		GameObject canvas = Root("UI Root");
		RectTransform canvasTrans = canvas.AddComponent<RectTransform>();
		canvasTrans.sizeDelta = new Vector2(Screen.width, Screen.height);
		// Centred on the screen, the canvas has its bottom-left corner at screen 0 0, so positions
		// from a bottom-left anchor are screen pixels. At 1920 by 1080 the centre is 960 540.
		canvasTrans.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		uiGame = Child<UIGame>(canvasTrans, "Game UI");
		Stretch((RectTransform)uiGame.transform);
		uiRoot = canvas.AddComponent<UIRoot>();
		uiRoot.uiGame = uiGame;
		// windows: each is built under uiGame by its own Build method (host/*Scene.cs)
		BuildSignalPickers();
		BuildStarmap();
		BuildColorPickers();
		BuildColorPalette();
		BuildSectorView();
		BuildRadarMap();
		BuildScreenshotTool();
		BuildMultithreadingSettings();
		BuildMechaLab();
		BuildCommunicatorIndicator();
		BuildCombatCutscene();
		BuildSectorGraph();
		BuildCredits();
		BuildBlueprintWindows();
	}

	public GameObject Root(string name)
	{
		GameObject go = new GameObject(name);
		// Every root is recorded so that Unload can destroy it.
		roots.Add(go);
		return go;
	}

	// the rect covers its parent's rect
	public static void Stretch(RectTransform rect)
	{
		rect.anchorMin = Vector2.zero;
		rect.anchorMax = Vector2.one;
		// With the anchors at both corners, a zero size makes the rect exactly its parent's size.
		rect.sizeDelta = Vector2.zero;
	}

	// a UI object under parent with the component T (an object placed in 3D, without a RectTransform, if not ui)
	public static T Child<T>(Transform parent, string name, bool ui = true) where T : Component
	{
		GameObject go = ui ? new GameObject(name, typeof(RectTransform)) : new GameObject(name);
		// Parenting without keeping world position makes the new object sit at its parent's
		// origin.
		go.transform.SetParent(parent, false);
		return go.AddComponent<T>();
	}

	// anchors of a parent's rect besides its bottom left (Vector2.zero)
	public static readonly Vector2 TopLeft = new Vector2(0f, 1f), Centre = new Vector2(0.5f, 0.5f);

	// a UI object's rect: anchored (and pivoted) at anchor of its parent
	public static RectTransform Place(Component c, Vector2 anchor, Vector2 position, Vector2 size)
	{
		RectTransform rect = (RectTransform)c.transform;
		// Anchor and pivot are one point, so position is the offset of that corner from the
		// parent's matching corner. From TopLeft, a positive y goes up.
		rect.anchorMin = rect.anchorMax = rect.pivot = anchor;
		rect.anchoredPosition = position;
		rect.sizeDelta = size;
		return rect;
	}

	// a UI part with T, anchored (and pivoted) at anchor of its parent (its bottom left if left out), at (x, y) from there,
	// width by height; with its own material of the shader named if given
	public static T Part<T>(Transform parent, string name, float x, float y, float width, float height, Vector2 anchor = default, string shader = null) where T : Component
	{
		T part = Child<T>(parent, name);
		Place(part, anchor, new Vector2(x, y), new Vector2(width, height));
		// A shader may be given only when T is a Graphic; for any other component the cast throws.
		if (shader != null)
		{
			((Graphic)(Component)part).material = new Material(Shader.Find(shader));
		}
		return part;
	}

	// a button on graphic's object: its label first if label makes one under it, a Button, and T (the game's UIButton)
	// over it unless T is the Button
	public static T Button<T>(Component graphic, Action<Transform> label = null) where T : Component
	{
		label?.Invoke(graphic.transform);
		Button button = graphic.gameObject.AddComponent<Button>();
		// When T is Button, the Button just added is returned and no second component is added.
		return button as T ?? graphic.gameObject.AddComponent<T>();
	}

	// an input field on image's object: an InputField typing into the text that text makes under it, and T (the game's
	// UIInputField) over it unless T is the InputField
	public static T Field<T>(Component image, Func<Transform, Text> text) where T : Component
	{
		InputField field = image.gameObject.AddComponent<InputField>();
		field.textComponent = text(image.transform);
		return field as T ?? image.gameObject.AddComponent<T>();
	}

	// a blank sprite named name
	public static Sprite WidgetSprite(string name)
	{
		Sprite sprite = Sprite.Create(new Texture2D(16, 16), new Rect(0f, 0f, 16f, 16f), new Vector2(0.5f, 0.5f));
		sprite.name = name;
		return sprite;
	}

	// last built first: windows closing on the way out still find the event system
	public void Unload()
	{
		for (int i = roots.Count - 1; i >= 0; i--)
		{
			UnityEngine.Object.Destroy(roots[i]);
		}
	}

	public void Frame()
	{
		// Each frame advances 1/60 of a second.
		PlayerLoop.RunFrame(1f / 60f);
	}

	public void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Frame();
		}
	}

	// One input line: an event for the engine's input, then a frame (or `frames N`).
	public void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # run no frame.
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		switch (words[0])
		{
			case "move":
				Input.SetMousePosition(new Vector3(Number(words[1]), Number(words[2]), 0f));
				break;
			case "down":
			case "up":
				Input.SetMouseButton(words.Length > 1 ? (int)Number(words[1]) : 0, words[0] == "down");
				break;
			case "keydown":
			case "keyup":
				Input.SetKey(Enum.Parse<KeyCode>(words[1], true), words[0] == "keydown");
				break;
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(words[1], true);
				Input.SetKey(key, true);
				// The key is held for one frame and then released; with the frame at the end,
				// `key` runs two frames.
				Frame();
				Input.SetKey(key, false);
				break;
			case "wheel":
				Input.SetScroll(Number(words[1]));
				break;
			case "text":
				// The text is cut from the trimmed line rather than from words, so inner spaces
				// are kept: "text a  b" types "a  b".
				Input.AddInputString(line.Trim().Substring(5));
				break;
			case "newgame":
				Loader.TryLoadGame(new GameDesc { galaxySeed = (int)Number(words[1]), starCount = words.Length > 2 ? (int)Number(words[2]) : 8 }, EGameDataType.Normal, null, out _);
				break;
			case "frames":
				// This runs one frame fewer, because the frame after the switch makes up N:
				// `frames 3` runs 3, and `frames 0` still runs one.
				Frames((int)Number(words[1]) - 1);
				break;
			default:
				if (!commands.TryGetValue(words[0], out Action<Scene, string[]> command))
				{
					// An unknown line throws before any frame runs.
					throw new ArgumentException("unknown input line: " + line);
				}
				command(this, words);
				break;
		}
		Frame();
	}

	public static float Number(string word)
	{
		// Invariant culture, so "0.5" parses the same under every locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
