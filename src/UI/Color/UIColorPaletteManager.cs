using UnityEngine;

// The colour palettes' owner: the pool of palette panels and the object they open under.
public class UIColorPaletteManager : MonoBehaviour
{
	public static UIColorPaletteManager colorPaletteManager;

	public RectTransform panelRoot;

	public UIPrefabPool panelPool;

	private void Awake()
	{
		// The last manager to wake is the one Show uses.
		colorPaletteManager = this;
	}
}
