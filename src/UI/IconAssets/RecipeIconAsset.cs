using UnityEngine;
using VF_V5.Texture2D;

// The icon atlases of the recipes (blank stand-ins, see IconAtlas).
public static class RecipeIconAsset
{
	public static Texture2D[] textures = IconAtlas.Blank(6);
}
