/*
 * Checks when the communicator indicator shows its hint, driving it with "indicator" commands on a
 * Scene built from seed 2. The hint stays hidden until the birth star is arrived at, then points
 * at the path's target. On an unfinished path, the Run state hides it at once, and Sail hides it
 * after a few frames. HintShown reads the hint object's own active flag.
 */
using UnityEngine;
using Xunit;

public class CommunicatorIndicatorTests
{
	static bool HintShown(Scene scene)
	{
		return scene.communicatorIndicator.hintRect.gameObject.activeSelf;
	}

	[Fact]
	public void HintHiddenUntilTheBirthStarIsArrivedAt()
	{
		Scene scene = new Scene(2);
		scene.Run("indicator path 201");
		Assert.Equal(1, scene.communicatorIndicator.birthStarId);
		Assert.False(HintShown(scene));
		// A different path still leaves the hint hidden before arrival.
		scene.Run("indicator path 701");
		Assert.False(HintShown(scene));

		scene.Run("indicator arrive");
		Assert.True(HintShown(scene));
		VectorLF3 target = GameMain.data.galaxy.stars[6].uPosition;
		Assert.Equal(target, scene.communicatorIndicator.vert[0]);
		// The expected screen x is the target's projected x, shifted left by its distance times a
		// sixtieth of the screen width times 1.5.
		float x = ManualBehaviour.canvasCamera.WorldToScreenPoint(target).x - (float)target.magnitude * Screen.width / 60f * 1.5f;
		Assert.Equal(x, scene.communicatorIndicator.scrPos[0].x, 3);
	}

	[Fact]
	public void RunningOrSailingOnAnUnfinishedPathHidesTheHint()
	{
		Scene scene = new Scene(2);
		scene.Run("indicator arrive");
		scene.Run("indicator path 201 unfinished");
		Assert.True(HintShown(scene));
		// On an unfinished path the first vertex is the player's relative position, not a star.
		Assert.Equal(GameMain.data.relativePos, scene.communicatorIndicator.vert[0]);
		scene.Run("indicator state Run");
		Assert.False(HintShown(scene));
		scene.Run("indicator state Fly");
		Assert.True(HintShown(scene));
		scene.Run("indicator state Sail");
		scene.Run("frames 3");
		Assert.False(HintShown(scene));
	}

	[Fact]
	public void ANewGameReachesTheIndicator()
	{
		Scene scene = new Scene(2);
		scene.Run("indicator path 201");
		// After a new game, the same path command resolves to a star of the new galaxy, so the
		// indicator does not keep the old one.
		scene.Run("newgame 42 3");
		scene.Run("indicator path 201");
		Assert.Equal(GameMain.data.galaxy.stars[1].uPosition, scene.communicatorIndicator.vert[0]);
	}
}
