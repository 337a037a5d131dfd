/*
 * Tests open the signal picker and the signal tag picker at screen point (960, 540) and feed
 * simulated pointer input through Scene commands. Each press is a move followed by a down and an
 * up. Every pick reaches the test through a callback that appends to a list, so the tests can tell
 * a pick from a 0 "none" result and from no call at all. PressCell turns a grid column and row
 * into the screen point at the centre of that cell.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SignalPickerTests
{
	static void Press(Scene scene, float x, float y, int button = 0)
	{
		scene.Run($"move {x} {y}");
		scene.Run($"down {button}");
		scene.Run($"up {button}");
	}

	// a press on the middle of a button
	static void Press(Scene scene, Component button)
	{
		Vector3[] corners = new Vector3[4];
		((RectTransform)button.transform).GetWorldCorners(corners);
		// Corners come back in the order bottom-left, top-left, top-right, bottom-right, so the
		// midpoint of corners 0 and 2 is the button's centre.
		Press(scene, (corners[0].x + corners[2].x) / 2f, (corners[0].y + corners[2].y) / 2f);
	}

	// a press on a grid cell: the icon grid's top-left corner is at (630, 791) for a picker popped up at (960, 540)
	static void PressCell(Scene scene, int gridSize, int padding, int col, int row, int button = 0)
	{
		// x grows to the right and y shrinks downward from (630, 791). For column 2, row 1 the
		// point is (630 + padding + 2.5 * gridSize, 791 - padding - 1.5 * gridSize), with the half
		// cell rounded down by integer division.
		Press(scene, 630 + padding + col * gridSize + gridSize / 2, 791 - padding - row * gridSize - gridSize / 2, button);
	}

	[Fact]
	public void TheSignalPickerReturnsThePressedSignalOfThePage()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> picked = new List<int>();
		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		PressCell(scene, UISignalPicker.kGridSize, UISignalPicker.kPadding, 2, 1);
		// With 14 cells to a row, cell (2, 1) is index 1 * 14 + 2 = 16 of the signal set, and a
		// pick closes the picker.
		Assert.Equal(new[] { SignalProto.set[16].ID }, picked);
		Assert.False(UISignalPicker.isOpened);

		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		Press(scene, scene.signalPicker.typeButton2);
		Assert.True(scene.signalPicker.typeButton2.highlighted);
		Assert.False(scene.signalPicker.typeButton1.highlighted);
		PressCell(scene, UISignalPicker.kGridSize, UISignalPicker.kPadding, 0, 0);
		// The second type page starts at index 140, so its first cell is signal 140.
		Assert.Equal(SignalProto.set[140].ID, picked[1]);
	}

	[Fact]
	public void TheSignalPickerPicksNothingOffASignal()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> picked = new List<int>();
		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		// Button 1 is the right button: it picks nothing and the picker stays open.
		PressCell(scene, UISignalPicker.kGridSize, UISignalPicker.kPadding, 3, 0, 1);
		Assert.Empty(picked);
		Assert.True(UISignalPicker.isOpened);

		// the pointer enters on one cell and moves on to another: the press picks the one under it
		scene.Run("move 700 780");
		PressCell(scene, UISignalPicker.kGridSize, UISignalPicker.kPadding, 5, 2);
		Assert.Equal(new[] { SignalProto.set[33].ID }, picked);

		// an empty cell of the last page gives none
		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		Press(scene, scene.signalPicker.typeButton8);
		PressCell(scene, UISignalPicker.kGridSize, UISignalPicker.kPadding, 13, 9);
		// Cell (13, 9) of the eighth page holds no signal, and the callback receives 0.
		Assert.Equal(0, picked[1]);
	}

	// a picker reopened after a pick and closed by a second popup returns none
	[Fact]
	public void APickerClosedWithoutAPickReturnsNone()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> picked = new List<int>();
		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		PressCell(scene, UISignalPicker.kGridSize, UISignalPicker.kPadding, 2, 1);
		// The first popup after a pick opens a fresh picker. The second popup closes that picker,
		// which has no pick, and passes 0 to its callback.
		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		UISignalPicker.Popup(new Vector2(960, 540), picked.Add);
		Assert.Equal(new[] { SignalProto.set[16].ID, 0 }, picked);

		picked.Clear();
		UISignalTagPicker.Popup(new Vector2(960, 540), picked.Add);
		Press(scene, scene.signalTagPicker.itemTabBtn);
		PressCell(scene, UISignalTagPicker.kGridSize, UISignalTagPicker.kPadding, 3, 0);
		UISignalTagPicker.Popup(new Vector2(960, 540), picked.Add);
		UISignalTagPicker.Popup(new Vector2(960, 540), picked.Add);
		Assert.Equal(new[] { ItemProto.set[3].ID, 0 }, picked);
	}

	[Fact]
	public void TheTagPickerReturnsTheIdOfTheTabsProto()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> picked = new List<int>();
		UISignalTagPicker.Popup(new Vector2(960, 540), picked.Add);
		Press(scene, scene.signalTagPicker.itemTabBtn);
		PressCell(scene, UISignalTagPicker.kGridSize, UISignalTagPicker.kPadding, 3, 0);
		Assert.Equal(new[] { ItemProto.set[3].ID }, picked);
		Assert.False(UISignalTagPicker.isOpened);

		UISignalTagPicker.Popup(new Vector2(960, 540), picked.Add);
		Press(scene, scene.signalTagPicker.veinTabBtn);
		// The vein tab fills signalArray with every vein ID in set order and zeroes every slot
		// after them.
		int[] veins = System.Array.ConvertAll(VeinProto.set, vein => vein.ID);
		Assert.Equal(veins, scene.signalTagPicker.signalArray[..veins.Length]);
		Assert.All(scene.signalTagPicker.signalArray[veins.Length..], id => Assert.Equal(0, id));
	}

	[Fact]
	public void TheTagPickerPushesADetailPopupForATipTargetAndKeepsItsCallbackWhenPinned()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> picked = new List<int>();
		// While tipTarget is 1, pressing a cell pushes a detail popup for that entry onto the
		// popup stack instead of returning a pick. The picker stays open.
		scene.signalTagPicker.tipTarget = 1;
		UISignalTagPicker.Popup(new Vector2(960, 540), picked.Add);
		Press(scene, scene.signalTagPicker.techTabBtn);
		PressCell(scene, UISignalTagPicker.kGridSize, UISignalTagPicker.kPadding, 1, 0);
		UIManually popup = UIItemup.Sys.popupStack.Peek();
		Assert.Equal((typeof(UIManuallyTech), TechProto.set[1].ID), (popup.GetType(), popup.data));
		Press(scene, scene.signalTagPicker.recipeTabBtn);
		PressCell(scene, UISignalTagPicker.kGridSize, UISignalTagPicker.kPadding, 2, 0);
		popup = UIItemup.Sys.popupStack.Peek();
		Assert.Equal((typeof(UIManuallyRecipe), RecipeProto.set[2].ID), (popup.GetType(), popup.data));
		Assert.Empty(picked);
		Assert.True(UISignalTagPicker.isOpened);

		scene.signalTagPicker.tipTarget = 0;
		// With tipTarget back to 0 and the picker pinned, a pick is returned but the callback
		// stays set for further picks.
		Press(scene, scene.signalTagPicker.pinBtn);
		try
		{
			PressCell(scene, UISignalTagPicker.kGridSize, UISignalTagPicker.kPadding, 0, 0);
			Assert.Equal(new[] { RecipeProto.set[0].ID }, picked);
			Assert.NotNull(scene.signalTagPicker.onReturn);
		}
		finally
		{
			// autoClose is static and outlives this test, so it is set back to true for the tests
			// that follow.
			UISignalTagPicker.autoClose = true;
		}
	}
}
