/*
 * Opens the combat cutscene in a Scene, lets its demo game load on the next frame, then checks
 * playback, skipping and the automatic quit at the end tick. OpenAndLoad is shared by all three
 * tests. Right after _Open it asserts that the cursor is hidden and that no game data exists yet,
 * so loading happens only on the following frame.
 */
using UnityEngine;
using Xunit;

public class CombatCutsceneTests
{
	static UICombatCutscene OpenAndLoad(Scene scene)
	{
		scene.Frame();
		// The cursor is made visible first, so the assertion after _Open shows that opening hides
		// it.
		Cursor.visible = true;
		UICombatCutscene cutscene = scene.combatCutscene;
		cutscene._Open();
		Assert.False(Cursor.visible);
		Assert.Null(GameMain.data);
		scene.Frame();
		return cutscene;
	}

	[Fact]
	public void OpeningLoadsADemoGameAndStartsTheCutscene()
	{
		Scene scene = new Scene();
		UICombatCutscene cutscene = OpenAndLoad(scene);
		Assert.True(GameMain.demoDataReady);
		Assert.Same(GameMain.data, cutscene.demoGameData);
		Assert.True(GameMain.data.gameDesc.isPeaceMode);
		Assert.False(GameMain.data.gameDesc.dysonSphereGenerateEnabled);
		Assert.Equal(1, GameMain.data.gameDesc.savedGameAchievementState);
		Assert.True(cutscene.mainCutsceneStart);
		// 600 ticks for 10 seconds works out to 60 ticks per second.
		Assert.Equal((10f, 600), (cutscene.length, cutscene.endTick));
		Assert.True(Cursor.visible);
		Assert.True(cutscene.bgmAudio.isPlaying);

		scene.Run("frames 30");
		Assert.InRange(cutscene.mainTime, 0.23f, 0.27f);
		// The director's time is kept equal to the cutscene's own mainTime.
		Assert.Equal(cutscene.mainTime, cutscene.cutsceneDirector.time);
		cutscene._Close();
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void EscSkipsToTheEndAndASkipAskedBeforeTheLoadSkipsAtOnce()
	{
		Scene scene = new Scene();
		UICombatCutscene cutscene = OpenAndLoad(scene);
		scene.Run("frames 20");
		scene.Run("key Escape");
		Assert.Equal(cutscene.length, cutscene.mainTime);
		Assert.True(cutscene.cutsceneDirector.skipped);
		Assert.False(cutscene.bgmAudio.isPlaying);
		float mainTime = cutscene.mainTime;
		scene.Run("frames 10");
		Assert.Equal(mainTime, cutscene.mainTime);

		cutscene._Close();
		// willSkip is set while the cutscene is closed, so the next load jumps straight to the
		// end.
		cutscene.willSkip = true;
		OpenAndLoad(scene);
		Assert.True(cutscene.cutsceneDirector.skipped);
		Assert.Equal(cutscene.length, cutscene.mainTime);
	}

	[Fact]
	public void TheEndTickClicksQuit()
	{
		Scene scene = new Scene();
		UICombatCutscene cutscene = OpenAndLoad(scene);
		// After 598 frames there has been no quit click yet. Two more frames reach tick 600, where
		// quit is clicked once and the cutscene deactivates.
		scene.Run("frames 598");
		Assert.Equal(0, scene.cutsceneQuitClicks);
		scene.Run("frames 2");
		Assert.Equal(1, scene.cutsceneQuitClicks);
		Assert.Equal(cutscene.endTick, cutscene.localLogicFrameCount);
		Assert.False(cutscene.active);
	}
}
