using UnityEngine;
using VF_V5.Texture2D;

// The icon atlases of the signals (blank stand-ins, see IconAtlas).
public static class SignalIconAsset
{
	public static Texture2D[] textures = IconAtlas.Blank(7);
}
