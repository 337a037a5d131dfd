/*
 * Opens the multithreading advanced settings window on a reported eight-core CPU and checks
 * several things: its strategy and worker combo boxes and their descriptions, the fade-in, the
 * affinity mask panel, the auto setting, the worker-thread index inputs, and cancel. Open sets the
 * static processor count and GameOption.instance before building the Scene, so the window reads
 * both when it opens. Clicks reuse ScreenshotToolTests.Click, which aims at a component's centre.
 */
using System;
using UnityEngine;
using Xunit;

public class MultithreadingSettingsTests
{
	static Scene Open(GameOption options)
	{
		SystemInfo.processorCount = 8;
		GameOption.instance = options;
		Scene scene = new Scene();
		scene.Run("multithreading");
		return scene;
	}

	[Fact]
	public void OpenListsTheStrategiesAndAutoSettingAppliesMasksForThisCpu()
	{
		Scene scene = Open(new GameOption());
		UIMultithreadingAdvancedSettingWindow w = scene.multithreadingWindow;
		Array strategies = Enum.GetValues(typeof(MThreadStrategy));
		Assert.Equal(strategies.Length, w.MT.Items.Count);
		// Each item is "MT-" plus the enum name, translated. The description is the item, ":", the
		// translated "MTS-SD-Desc" key and a newline.
		Assert.Equal(("MT-" + strategies.GetValue(1)).Translate(), w.MT.Items[1]);
		Assert.Equal(w.MT.Items[0] + ":" + ("MTS-SD-Desc" + strategies.GetValue(0)).Translate() + "\n", w.MTDesc.text);
		Assert.False(w.MTSmallMaskText.gameObject.activeSelf);
		// Twelve frames are enough for both groups to fade in fully.
		scene.Run("frames 12");
		Assert.Equal((1f, 1f), (w.windowGroup.alpha, w.threadSettingGroup.alpha));
		float longest = w.PW.textComponent.cachedTextGeneratorForLayout.GetPreferredWidth("PW-AUTO".Translate(), w.PW.textComponent.GetGenerationSettings(Vector2.zero));
		// The PW combo box is as wide as the translated "PW-AUTO" text's preferred width plus 40.
		Assert.Equal(longest + 40f, w.PWComboBoxTrans.sizeDelta.x);

		// choosing a strategy rewrites its description
		ScreenshotToolTests.Click(scene, w.MT);
		// List child 2 maps to item 1 here, as child 3 maps to item 2 below.
		ScreenshotToolTests.Click(scene, w.MT.listTrans.GetChild(2));
		Assert.StartsWith(w.MT.Items[1] + ":" + ("MTS-SD-Desc" + strategies.GetValue(1)).Translate(), w.MTDesc.text);

		ScreenshotToolTests.Click(scene, w.PW);
		ScreenshotToolTests.Click(scene, w.PW.listTrans.GetChild(3));
		Assert.Equal(w.PW.Items[2] + ":" + "PW-Desc2".Translate(), w.PWDesc.text);

		ScreenshotToolTests.Click(scene, w.WTMaskPanelBtn);
		Assert.True(w.affinityMaskBlocksPanel.gameObject.activeInHierarchy);
		Assert.Same(w.WTMaskTrans, w.affinityMaskBlocksPanel.trans.parent);

		ScreenshotToolTests.Click(scene, w.autoSettingBtn);
		// With 8 processors, auto gives the main thread mask 1 (core 0) and the workers 0xFE
		// (cores 1..7). It applies the options and hides the mask panel.
		Assert.Equal((1UL, 0xFEUL), (GameOption.instance.MT_BlockAffinityMask, GameOption.instance.WT_BlockAffinityMask));
		Assert.Equal(GameOption.instance, GameOption.applied);
		Assert.False(w.affinityMaskBlocksPanel.gameObject.activeInHierarchy);
	}

	[Theory]
	[InlineData("0", "1")]
	[InlineData("999", "8")]
	[InlineData("5", "5")]
	public void AWorkerThreadIndexIsKeptWithinTheProcessorsAndWrittenIntoBothInputs(string typed, string kept)
	{
		Scene scene = Open(new GameOption());
		UIMultithreadingAdvancedSettingWindow w = scene.multithreadingWindow;
		ScreenshotToolTests.Click(scene, w.WTBigIndexInput);
		scene.Run("text " + typed);
		scene.Run("key Return");
		Assert.Equal((kept, kept), (w.WTSmallIndexInput.userInputText, w.WTBigIndexInput.userInputText));
	}

	[Fact]
	public void CancelPutsBackTheOptionsAsTheWindowOpened()
	{
		// These masks differ from the auto result, so the NotEqual after auto means something.
		GameOption before = new GameOption { MT_BlockAffinityMask = 0x4, WT_BlockAffinityMask = 0x3 };
		Scene scene = Open(before);
		scene.Run("frames 20");
		ScreenshotToolTests.Click(scene, scene.multithreadingWindow.autoSettingBtn);
		Assert.NotEqual(before, GameOption.instance);

		// Cancel restores both the instance and the applied options to those at opening, and it
		// closes both windows.
		ScreenshotToolTests.Click(scene, scene.optionWindow.cancelButton);
		Assert.Equal(before, GameOption.instance);
		Assert.Equal(before, GameOption.applied);
		Assert.False(scene.multithreadingWindow.active);
		Assert.False(scene.optionWindow.gameObject.activeSelf);

		// opened again, the window fades in again
		scene.Run("multithreading");
		// An alpha below 1 right after reopening shows that the fade starts over.
		Assert.True(scene.multithreadingWindow.windowGroup.alpha < 1f);
	}
}
