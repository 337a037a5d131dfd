using UnityEngine;
using VF_V5.Texture2D;

// The icon atlases of the techs (blank stand-ins, see IconAtlas).
public static class TechIconAsset
{
	public static Texture2D[] textures = IconAtlas.Blank(6);
}
