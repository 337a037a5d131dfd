using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The credits window as the scene holds it (closed): a full-screen canvas group with 15 pages below the screen (each
// with its raw image and title, subtitle and works texts, glowing by one curve), 9 thanks pages, and the back, minus,
// pause and plus buttons joined to their handlers.
public partial class Scene
{
	public UICredits credits;

	public void BuildCredits()
	{
		credits = Child<UICredits>(uiGame.transform, "Credits");
		RectTransform window = (RectTransform)credits.transform;
		Stretch(window);
		credits.gameObject.SetActive(false);
		credits.canvas = credits.gameObject.AddComponent<CanvasGroup>();
		credits.canvas.alpha = 0f;
		AnimationCurve glow = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 0f));
		credits.pages = new UICreditsPage[15];
		for (int i = 0; i < 15; i++)
		{
			UICreditsPage page = credits.pages[i] = Child<UICreditsPage>(window, "Page " + i);
			RectTransform rect = (RectTransform)page.transform;
			rect.anchorMin = rect.anchorMax = rect.pivot = new Vector2(0.5f, 0f);
			rect.sizeDelta = new Vector2(1920f, 1080f);
			rect.anchoredPosition = new Vector2(0f, -1080f * (i + 1));
			page.credits = credits;
			page.fadeTarget = 1f;
			page.showTime = 15f;
			page.glowDuringShowTime = glow;
			page.rawImage = Child<RawImage>(rect, "Image");
			page.texts = new Text[] { Child<Text>(rect, "Title"), Child<Text>(rect, "Subtitle"), Child<Text>(rect, "Works") };
		}
		credits.thanksPages = new UIThanksPage[9];
		for (int i = 0; i < 9; i++)
		{
			UIThanksPage page = credits.thanksPages[i] = Child<UIThanksPage>(window, "Thanks " + i);
			page.texts = new Text[] { Child<Text>(page.transform, "Title"), Child<Text>(page.transform, "Works") };
		}
		credits.backButton = CreditsButton(window, "Back", 100f, 1000f, credits.OnBackButtonClick).GetComponent<Button>();
		CreditsButton(window, "Minus", 900f, 60f, credits.OnMinusButtonClick);
		credits.pauseBtImage = CreditsButton(window, "Pause", 960f, 60f, credits.OnPauseButtonClick);
		CreditsButton(window, "Plus", 1020f, 60f, credits.OnPlusButtonClick);
		credits.pauseSprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
		credits.pauseSprite.name = "pause";
		credits.continueSprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
		credits.continueSprite.name = "continue";
		credits.pauseBtImage.sprite = credits.pauseSprite;
		// the main menu's credits button: `credits` opens the window; `creditsstate` prints its state
		commands["credits"] = (s, w) => s.credits._Open();
		commands["creditsstate"] = (s, w) => s.PrintCredits();
	}

	// a 48x48 button centred on screen point (x, y) whose click calls the handler (as the scene's persistent listener)
	static Image CreditsButton(RectTransform window, string name, float x, float y, UnityAction handler)
	{
		Image image = Part<Image>(window, name, x, y, 48f, 48f);
		image.rectTransform.pivot = Centre;
		Button<Button>(image).onClick.AddListener(handler);
		return image;
	}

	public void PrintCredits()
	{
		Console.WriteLine($"credits {(credits.active ? "open" : "closed")} speed {credits.moveSpeed} resumes at {credits.pausingMoveSpeed} button {credits.pauseBtImage.sprite.name}");
		foreach (UICreditsPage page in credits.pages)
		{
			if (page.texts[0].text != "")
			{
				float y = ((RectTransform)page.transform).anchoredPosition.y;
				Console.WriteLine(FormattableString.Invariant($"page {page.index} '{page.texts[0].text}' y {y:0.#} time {page.time:0.##} glow {page.mat.GetFloat(ShaderPropertyID._Glow):0.##}"));
			}
		}
	}
}
