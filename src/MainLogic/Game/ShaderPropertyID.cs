/*
 * Each property name is turned into its integer id once, when the class is first used, so callers
 * set material values by id rather than by name string; Shader.PropertyToID gives the same id for
 * the same name throughout a run.
 */
using UnityEngine;

// The ids of the shader properties the game sets often.
public static class ShaderPropertyID
{
	public static readonly int _HighLightIDX = Shader.PropertyToID("_HighLightIDX");

	public static readonly int _HighLightIDY = Shader.PropertyToID("_HighLightIDY");

	public static readonly int _HoveredIDX = Shader.PropertyToID("_HoveredIDX");

	public static readonly int _HoveredIDY = Shader.PropertyToID("_HoveredIDY");

	public static readonly int _HighLightID = Shader.PropertyToID("_HighLightID");

	public static readonly int _HoveredID = Shader.PropertyToID("_HoveredID");

	public static readonly int _R = Shader.PropertyToID("_R");

	public static readonly int _G = Shader.PropertyToID("_G");

	public static readonly int _B = Shader.PropertyToID("_B");

	public static readonly int _Glow = Shader.PropertyToID("_Glow");
}
