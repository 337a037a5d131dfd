using UnityEngine;

// The ids of the shader properties that the game sets
public static class ShaderPropertyID
{
	public static readonly int _Glow = Shader.PropertyToID("_Glow");
}
