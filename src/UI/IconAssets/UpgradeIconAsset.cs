using UnityEngine;
using VF_V5.Texture2D;

// The icon atlases of the upgrades (blank stand-ins, see IconAtlas).
public static class UpgradeIconAsset
{
	public static Texture2D[] textures = IconAtlas.Blank(7);
}
