using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ColorPickerTests
{
	// the 256 picker opened at (100, 100) has its 342-pixel grid image's top left corner at (100, 442)
	[Fact]
	public void The256PickerReturnsTheHoveredCellAndCloses()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> got = new List<int>();
		UIColor256Picker.Popup(new Vector2(100f, 100f), got.Add);
		// The pointer is 70 right of and 50 below the grid's top left corner, which is cell 35.
		scene.Run("move 170 392");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(new[] { 35 }, got);
		Assert.False(UIColor256Picker.isOpened);
	}

	[Fact]
	public void The256PickerPicksNothingOutsideTheCellsAndCancelReturnsMinusOne()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> got = new List<int>();
		UIColor256Picker.Popup(new Vector2(100f, 100f), got.Add);
		// x 430 is past the cells, so nothing is hovered.
		scene.Run("move 430 392");
		Assert.Equal(-1, scene.color256Picker.hoveredIndex);
		// Escape cancels: the callback gets -1 and the picker closes.
		scene.Run("key Escape");
		Assert.Equal(new[] { -1 }, got);
		Assert.False(UIColor256Picker.isOpened);

		got.Clear();
		scene.Run("move 10 10");
		UIColor256Picker.Popup(new Vector2(100f, 100f), got.Add);
		scene.Run("move 430 392");
		// A press outside the cells neither picks nor closes the picker, and it calls back
		// nothing.
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Empty(got);
		Assert.True(UIColor256Picker.isOpened);
	}

	[Fact]
	public void The256PickerHighlightsAndPicksTheCellUnderThePointer()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> got = new List<int>();
		UIColor256Picker.Popup(new Vector2(100f, 100f), got.Add);
		scene.Run("move 170 392");
		// The pointer moves on from cell 35, and the later position decides both the highlight and
		// the pick.
		scene.Run("move 250 392");
		Assert.Equal(8f, scene.color256Picker.colorPanelMat.GetFloat(ShaderPropertyID._HoveredIDX));
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(new[] { 39 }, got);
	}

	// the 249 picker opened at (100, 100) is 210 high: its pick image's top left corner is at (110, 300), the default
	// button spans (200..280, 156..176); cells are 13 pixels
	[Fact]
	public void The249PickerReturnsTheDefaultOrTheCellIndex()
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> got = new List<int>();
		// The last argument is what the default button returns.
		UIColor249Picker.Popup(new Vector2(100f, 100f), 10, 5, got.Add);
		Assert.True(scene.color249Picker.defaultColorBtn.gameObject.activeSelf);
		// (240, 166) lies inside the default button's 200..280, 156..176.
		scene.Run("move 240 166");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(new[] { 5 }, got);
		Assert.False(UIColor249Picker.isOpened);

		got.Clear();
		// With -1 as the default, the default button is hidden.
		UIColor249Picker.Popup(new Vector2(100f, 100f), 10, -1, got.Add);
		Assert.False(scene.color249Picker.defaultColorBtn.gameObject.activeSelf);
		// hovered column 6, row 2 (index 56): OnBoxMouseDown counts row 8 - 2 = 6, 6 + 6 * (40 - 3) - 3 = 225, less one
		scene.Run("move 188 271");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(new[] { 224 }, got);
		Assert.False(UIColor249Picker.isOpened);
	}

	// the press picks the cell under it (the pointer entered on another), whole cells from the grid's edges; each
	// pick goes first into the recent colours
	[Theory]
	[InlineData(240, 271, 228)] // column 10, row 2: 10 + 6 * 37 - 3, less one
	[InlineData(112, 268, 218)] // left half of column 0, row 2: 0 + 6 * 37 - 3, less one
	[InlineData(156, 187, 2)] // column 3, lower half of the bottom row 8: 3 + 0, less one
	public void The249PickerPicksThePressedCellAndRemembersIt(int x, int y, int index)
	{
		Scene scene = new Scene();
		scene.Frame();
		List<int> got = new List<int>();
		UIColor249Picker.Popup(new Vector2(100f, 100f), 10, -1, got.Add);
		scene.Run("move 188 271");
		scene.Run($"move {x} {y}");
		scene.Run("down 0");
		scene.Run("up 0");
		Assert.Equal(new[] { index }, got);
		// The recent list stores the picked index in the red channel.
		Assert.Equal(index, scene.color249Picker.recentColors[0].r);
	}
}
