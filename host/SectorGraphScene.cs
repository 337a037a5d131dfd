using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// The sector (pie) graph as the scene holds it (shown when its caller opens and fills it): a 400x400 graph at the
// screen's centre that shares its hover with itself, its fan prefab, hover tip with main and sub texts, and a colour and sprite for each fan level.
public partial class Scene
{
	public UISectorGraph sectorGraph;

	public void BuildSectorGraph()
	{
		UISectorGraph graph = Child<UISectorGraph>(uiGame.transform, "Sector Graph");
		graph.gameObject.AddComponent<Image>();
		RectTransform rect = (RectTransform)graph.transform;
		rect.pivot = Vector2.zero;
		rect.sizeDelta = new Vector2(400f, 400f);
		rect.anchoredPosition = new Vector2(-200f, -200f);
		graph.rectTrans = rect;
		graph.shareHoverGraph = graph;
		graph.coreFanIndex = 0;
		graph.grayFanIndex = 3;
		graph.colors = new Color[] { Color.gray, Color.gray, Color.cyan, Color.white };
		graph.levelSprites = new Sprite[4];
		for (int i = 0; i < 4; i++)
		{
			graph.levelSprites[i] = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
			graph.levelSprites[i].name = "fan level " + i;
		}

		GameObject prefab = Root("Sector Fan");
		prefab.SetActive(false);
		UISectorFan fan = prefab.AddComponent<UISectorFan>();
		fan.rect = prefab.AddComponent<RectTransform>();
		fan.trans = fan.rect;
		fan.graph = graph;
		fan.fanImage = Child<Image>(fan.rect, "Fan");
		fan.fanImage.type = Image.Type.Filled;
		Stretch(fan.fanImage.rectTransform);
		fan.rawTrans = Child<RawImage>(fan.rect, "Raw").transform;
		fan.iconTrans = Child<RectTransform>(fan.rect, "Icon");
		fan.spriteName = Child<Text>(fan.rect, "Name");
		fan.rawTrans.GetComponent<RawImage>().raycastTarget = false;
		fan.spriteName.raycastTarget = false;
		graph.fanPrefab = fan;

		RectTransform centre = Child<RectTransform>(rect, "Centre");
		graph.hoverTipImage = Child<Image>(centre, "Hover Tip");
		graph.hoverTipTrans = graph.hoverTipImage.rectTransform;
		graph.hoverTipText = Child<Text>(graph.hoverTipTrans, "Tip Text");
		graph.mainText = Child<Text>(graph.hoverTipTrans, "Main Text");
		graph.subText = Child<Text>(graph.hoverTipTrans, "Sub Text");
		foreach (Graphic g in graph.hoverTipTrans.GetComponentsInChildren<Graphic>(true))
		{
			g.raycastTarget = false;
		}
		sectorGraph = graph;
		graph.gameObject.SetActive(false);
		// the caller's part: `sector NAME:VALUE:FILL:OFFSET:LEVEL[:PARENT] ...` fills the fans (none: keeps them), refreshes
		commands["sector"] = (s, w) => s.RefreshSectorGraph(w);
		// sectorhover none|self: the graph's hover is its own (no shared hover graph) or shared with itself
		commands["sectorhover"] = (s, w) => s.sectorGraph.shareHoverGraph = w[1] == "none" ? null : s.sectorGraph;
	}

	public void RefreshSectorGraph(string[] words)
	{
		UISectorGraph graph = sectorGraph;
		graph._Open();
		if (words.Length > 1)
		{
			graph.fanCount = words.Length - 1;
			for (int i = 0; i < graph.fanCount; i++)
			{
				string[] f = words[i + 1].Split(':');
				graph.fanDatas[i] = new UISectorGraph.FanData
				{
					index = i,
					name = f[0],
					value = double.Parse(f[1], CultureInfo.InvariantCulture),
					fill = double.Parse(f[2], CultureInfo.InvariantCulture),
					offset = double.Parse(f[3], CultureInfo.InvariantCulture),
					level = int.Parse(f[4]),
					parent = f.Length > 5 ? int.Parse(f[5]) : -1
				};
			}
		}
		graph.Refresh();
		for (int i = 0; i < graph.fanCount; i++)
		{
			UISectorFan fan = graph.fans[i];
			Console.WriteLine(FormattableString.Invariant($"fan {i}: {fan.spriteName.text.Replace("\n", "\\n")} fill {fan.fillAmount:0.###} rotation {fan.rotation:0.###} {fan.fanImage.sprite.name} offset {fan.offsetX:0.##}, {fan.offsetY:0.##}"));
		}
		Console.WriteLine($"hovered {graph.hoveredFanIndex} main '{graph.mainText.text}' sub '{graph.subText.text}' tip {graph.hoverTipTrans.localPosition} cursor {(UICursor.visible ? "shown" : "hidden")}");
	}
}
