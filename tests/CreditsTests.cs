/*
 * Drives the credits screen through a Scene. Opening fills the entry and thanks pages and rolls
 * them, the bottom buttons pause the roll and change its speed, and a click on the back area
 * closes it. CreditsEntry.entries is static, so the tests that change it restore it in finally.
 * The first test swaps in sixteen made-up entries. The last test restores a copy, because closing
 * with keepOpen drops the first entry.
 */
using UnityEngine;
using Xunit;

public class CreditsTests
{
	static void Click(Scene scene, string at)
	{
		scene.Run("move " + at);
		scene.Run("down 0");
		scene.Run("up 0");
	}

	static RectTransform Rect(UICreditsPage page) => (RectTransform)page.transform;

	[Fact]
	public void OpeningFillsThePagesAndRollsThemUntilTheFirstEnds()
	{
		CreditsEntry[] shipped = CreditsEntry.entries;
		CreditsEntry.entries = new CreditsEntry[16];
		for (int i = 0; i < 16; i++)
		{
			// Subtitles cycle through the first three shipped entries, so page 2 carries
			// shipped[2]'s subtitle.
			CreditsEntry.entries[i] = new CreditsEntry { title = "Title " + i, subtitle = shipped[i % 3].subtitle, works = "" };
		}
		try
		{
			Scene scene = new Scene();
			scene.Frame();
			UICredits credits = scene.credits;
			scene.Run("credits");
			Assert.Equal("Title 14", credits.pages[14].texts[0].text);
			Assert.Equal("Engine and Tools", credits.pages[2].texts[1].text);
			Assert.Equal("Thanks 9", credits.thanksPages[8].texts[0].text);
			Assert.Equal((1f, true, 1), (credits.canvas.alpha, credits.canvas.interactable, credits.moveSpeed));
			UICreditsPage first = credits.pages[0];
			float time = first.time;
			// While the first page's time keeps growing, each frame adds deltaTime, the page stays
			// below y 1080, and its glow follows the curve at time / showTime.
			for (scene.Frame(); first.time > time; scene.Frame())
			{
				Assert.Equal(time + Time.deltaTime, first.time, 4);
				Assert.True(Rect(first).anchoredPosition.y < 1080f);
				Assert.Equal(first.glowDuringShowTime.Evaluate(first.time / first.showTime), first.mat.GetFloat(ShaderPropertyID._Glow));
				time = first.time;
			}
			// When the time stops growing it has wrapped around, dropping by 15 seconds.
			Assert.Equal(time + Time.deltaTime - 15f, first.time, 4);
			float passed = Rect(first).anchoredPosition.y + 2160f;
			// The second page trails the first page's travel and moves 73 pixels per second of its
			// own time.
			Assert.Equal(passed - 1080f + credits.pages[1].time * 73f, Rect(credits.pages[1]).anchoredPosition.y, 2);
			Assert.Equal("Thanks 9", credits.thanksPages[0].texts[0].text);
		}
		finally
		{
			CreditsEntry.entries = shipped;
		}
	}

	[Fact]
	public void PauseStopsTheRollAndResumesAtTheSpeedPlusAndMinusSet()
	{
		Scene scene = new Scene();
		scene.Frame();
		UICredits credits = scene.credits;
		scene.Run("credits");
		// 960 60 is pause and sets the speed to 0. Two clicks on plus at 1020 and one on minus at
		// 900 give 1 + 2 - 1 = 2, but the time does not move while paused.
		Click(scene, "960 60");
		Assert.Equal((0, "continue"), (credits.moveSpeed, credits.pauseBtImage.sprite.name));
		float time = credits.pages[0].time;
		Click(scene, "1020 60");
		Click(scene, "1020 60");
		Click(scene, "900 60");
		Assert.Equal(time, credits.pages[0].time);
		Click(scene, "960 60");
		Assert.Equal((2, "pause"), (credits.moveSpeed, credits.pauseBtImage.sprite.name));
		// Resumed at speed 2, one frame advances the time by two deltaTimes.
		Assert.Equal(time + 2 * Time.deltaTime, credits.pages[0].time, 4);
		// Escape only pauses. The click at 100 1000 closes the screen and fades its alpha to 0.
		scene.Run("key Escape");
		Assert.Equal(0, credits.moveSpeed);
		Click(scene, "100 1000");
		Assert.False(credits.active);
		Assert.Equal(0f, credits.canvas.alpha);
	}

	[Fact]
	public void BackWithKeepOpenDropsTheFirstEntrySoTheNextRollIsShort()
	{
		CreditsEntry[] entries = (CreditsEntry[])CreditsEntry.entries.Clone();
		Scene scene = new Scene();
		scene.Frame();
		UICredits credits = scene.credits;
		try
		{
			credits.keepOpen = true;
			scene.Run("credits");
			Click(scene, "100 1000");
			Assert.False(credits.active);
			scene.Run("credits");
			Assert.Equal("Design", credits.pages[0].texts[0].text);
			// The shortened roll gives every page 3 seconds and hides all thanks pages.
			Assert.All(credits.pages, p => Assert.Equal(3f, p.showTime));
			Assert.All(credits.thanksPages, p => Assert.False(p.gameObject.activeSelf));
		}
		finally
		{
			credits._Close();
			CreditsEntry.entries = entries;
		}
	}
}
