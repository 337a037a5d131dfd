/*
 * Feeds the sector graph through "sector" commands and checks the fan labels, fill and rotation,
 * which fan is hovered, the hover tip, and the right-button push-out. Each Fans entry is
 * colon-separated: a name, a value, a fill amount and a rotation, then further numbers. Total's
 * last number, 3, selects levelSprites[3] for fan 0. A bare "sector" command refreshes without new
 * data. Near compares float pairs within 1e-5.
 */
using UnityEngine;
using Xunit;

public class SectorGraphTests
{
	const string Fans = "sector Total:100:1:0:3 Iron:60:0.6:0:2:0 Copper:40:0.4:0.6:2:0";

	[Fact]
	public void RefreshLabelsFillsAndTurnsTheFans()
	{
		Scene scene = new Scene();
		scene.Frame();
		scene.Run(Fans);
		UISectorFan[] fans = scene.sectorGraph.fans;
		// A label is the name, then the value to one decimal, then fill times 360 degrees in
		// brackets: 0.6 gives 216.0°.
		Assert.Equal("Iron\n60.0[216.0°]", fans[1].spriteName.text);
		Assert.Equal("Copper\n40.0[144.0°]", fans[2].spriteName.text);
		Assert.Equal((0.6f, 0f), (fans[1].fillAmount, fans[1].rotation), new Near());
		Assert.Equal((0.4f, 0.6f), (fans[2].fillAmount, fans[2].rotation), new Near());
		Assert.Equal(Color.cyan, fans[2].fanImage.color);
		Assert.Same(scene.sectorGraph.levelSprites[3], fans[0].fanImage.sprite);
		Assert.Equal(800f, fans[2].rect.sizeDelta.x);
		Assert.True(fans[2].gameObject.activeSelf);
		// Fans past the entries are hidden. fans[63] exists and is parented to the graph.
		Assert.False(fans[3].gameObject.activeSelf);
		Assert.Same(scene.sectorGraph.transform, fans[63].transform.parent);
	}

	[Fact]
	public void TheFanAtThePointersAngleIsHovered()
	{
		Scene scene = new Scene();
		scene.Frame();
		UISectorGraph graph = scene.sectorGraph;
		// The pointer is placed before the data arrives, so the hover is chosen on refresh, at an
		// angle inside Copper's 0.6..1 share of the turn.
		scene.Run("move 1100 560");
		scene.Run(Fans);
		Assert.Equal(2, graph.hoveredFanIndex);
		// the shared hover fills the texts and puts the tip at the fan's middle (Copper: 0.6..1), 220 out
		Assert.Equal(("Copper", "40.0"), (graph.mainText.text, graph.subText.text));
		Vector3 tip = graph.hoverTipTrans.localPosition;
		// The tip sits at Copper's middle, 0.8 of a turn or 1.6π radians, 220 out.
		Assert.Equal(220f * Mathf.Cos(1.6f * Mathf.PI), tip.x, 2);
		Assert.Equal(220f * Mathf.Sin(1.6f * Mathf.PI), tip.y, 2);
		scene.Run("move 820 500");
		scene.Run("sector");
		Assert.Equal(1, graph.hoveredFanIndex);
		scene.Run("sector Total:100:1:0:3 Iron:60:0.6:0:1:0 Copper:20:0.2:0.6:2:0");
		// With these values the same pointer resolves to the gray fan, and the point at 1100 440
		// below resolves to the core fan.
		Assert.Equal(graph.grayFanIndex, graph.hoveredFanIndex);
		scene.Run("move 1100 440");
		scene.Run("sector");
		Assert.Equal(graph.coreFanIndex, graph.hoveredFanIndex);
	}

	[Fact]
	public void WithoutASharedHoverTheHoveredFanShowsItsTipAndTheRightButtonPushesOut()
	{
		Scene scene = new Scene();
		scene.Frame();
		UISectorGraph graph = scene.sectorGraph;
		// Removing the shared hover makes the hovered fan show its own tip.
		scene.Run("sectorhover none");
		bool cursor = UICursor.visible;
		scene.Run(Fans);
		scene.Run("move 960 540");
		Assert.True(graph.hoverTipTrans.gameObject.activeSelf);
		// Holding the right button flips cursor visibility, pushes fan 1 out to (-20, 20), and
		// stops fan 2 from tracking pointer enter and exit.
		scene.Run("down 1");
		scene.Run("sector");
		Assert.Equal(!cursor, UICursor.visible);
		Assert.Equal(new Vector2(-20f, 20f), graph.fans[1].fanImage.rectTransform.anchoredPosition);
		Assert.Equal(("Copper", "40.0"), (graph.mainText.text, graph.subText.text));
		Assert.False(graph.fans[2].hasPointerEnterExit);
		scene.Run("up 1");
		scene.Run("sector");
		Assert.Equal(5f, graph.fans[2].offsetX);
		scene.Run("move 10 10");
		Assert.Equal(("", ""), (graph.mainText.text, graph.subText.text));
		// Cursor visibility is static, so it is put back for later tests.
		UICursor.visible = cursor;
	}

	class Near : System.Collections.Generic.IEqualityComparer<(float, float)>
	{
		public bool Equals((float, float) a, (float, float) b) => Mathf.Abs(a.Item1 - b.Item1) < 1e-5f && Mathf.Abs(a.Item2 - b.Item2) < 1e-5f;

		/// <summary>
		/// A constant hash sends every comparison to Equals.
		/// </summary>
		public int GetHashCode((float, float) a) => 0;
	}
}
