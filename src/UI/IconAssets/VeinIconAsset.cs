using UnityEngine;
using VF_V5.Texture2D;

// The icon atlases of the veins (blank stand-ins, see IconAtlas).
public static class VeinIconAsset
{
	public static Texture2D[] textures = IconAtlas.Blank(2);
}
