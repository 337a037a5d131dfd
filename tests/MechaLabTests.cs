/*
 * Checks that the mecha lab's supply button flips item feed priority on each click, that
 * auto-manage takes effect only with a forge, and that the background command sizes the window.
 */
using Xunit;

public class MechaLabTests
{
	[Fact]
	public void SupplyButtonTogglesFeedPriorityAndAutoManageNeedsAForge()
	{
		Scene scene = new Scene();
		scene.Run("mechalab");
		MechaLab lab = GameMain.mainPlayer.mecha.lab;
		Assert.Same(lab, scene.mechaLab.lab);
		scene.Run("move 960 540");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.True(lab.itemFeedPriority);
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.False(lab.itemFeedPriority);

		scene.Run("mechalab auto");
		Assert.True(lab.forge.autoManageLabItems);
		scene.Run("mechalab noforge");
		scene.Run("mechalab auto");
		// With the forge removed, the auto command has nothing to set, and the forge stays null.
		Assert.Null(lab.forge);

		scene.Run("mechalab bg 200 0.5");
		Assert.Equal(130f, scene.mechaLab.bgSize);
	}
}
