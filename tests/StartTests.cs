/*
 * Runs a counting window on the UI root through its first frame, an open, frames while shown, and
 * a close. The test checks the counts after each step. Parallel test runs are turned off for the
 * whole assembly.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	class CountingWindow : ManualBehaviour
	{
		public int creates, inits, opens, updates, closes;

		public override void _OnCreate()
		{
			creates++;
			// The window hides itself on creation, so it stays inactive until it is opened.
			gameObject.SetActive(false);
		}

		public override bool _OnInit()
		{
			inits++;
			return true;
		}

		public override void _OnOpen()
		{
			opens++;
		}

		public override void _OnUpdate()
		{
			updates++;
		}

		public override void _OnClose()
		{
			closes++;
		}
	}

	[Fact]
	public void UIRootDrivesAWindowThroughItsLifecycle()
	{
		Scene scene = new Scene();
		CountingWindow window = Scene.Child<CountingWindow>(scene.uiGame.transform, "Counting Window");
		scene.Frame();
		// The first frame creates and inits the window once but neither opens nor updates it.
		Assert.Equal((1, 1, 0, 0), (window.creates, window.inits, window.opens, window.updates));
		Assert.False(window.gameObject.activeSelf);

		window._Open();
		scene.Run("frames 2");
		Assert.True(window.gameObject.activeInHierarchy);
		// The window opens once and updates once in each of the two frames.
		Assert.Equal((1, 2), (window.opens, window.updates));

		window._Close();
		// This command only moves the pointer so that one more frame runs; the closed window gets
		// no update in it.
		scene.Run("move 10 10");
		Assert.Equal((1, 2), (window.closes, window.updates));
		Assert.False(window.gameObject.activeSelf);
	}
}
