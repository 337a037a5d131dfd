using System.Collections.Generic;
using UnityEngine;

// The star map's look: the configs of the special kinds of star, the colours of each planet theme, and the shader
// properties and keywords of the map's materials.
public static class StarmapConfig
{
	public class Area
	{
		public float size;
	}

	// a material property set from the star's radius (in units of gs_system_local_delta_to_unit_ratio)
	public class MatValue
	{
		public string propName;

		public AnimationCurve value;
	}

	public class StarConfig
	{
		public Area area = new Area();

		public Vector2 emitScale;

		public float innerEmitScaleCompensation;

		public List<MatValue> matValues = new List<MatValue>();
	}

	public class PlanetColor
	{
		public int themeId;

		public Color color0;

		public Color color1;

		public Color OrbitLineColor;

		public Color polarColor0;

		public Color AmosphereColor0;
	}

	// where a system's star sits from the system's origin, and that distance in star radii
	public static Vector3 gs_system_local_delta = new Vector3(0f, 0.1f, 0f);

	public static double gs_system_local_delta_to_unit_ratio = 1.0;

	public static StarConfig NStar = Star(0.4f, 1.6f, 0.6f);

	public static StarConfig GStar = Star(2.5f, 1.2f, 0.2f);

	public static StarConfig WDStar = Star(0.3f, 1.4f, 0.4f);

	public static PlanetColor[] planetColors =
	{
		new PlanetColor { themeId = 1, color0 = new Color(0.2f, 0.4f, 0.8f), color1 = new Color(0.3f, 0.6f, 0.3f), OrbitLineColor = new Color(0.4f, 0.6f, 1f), polarColor0 = Color.white, AmosphereColor0 = new Color(0.5f, 0.7f, 1f) },
		new PlanetColor { themeId = 2, color0 = new Color(0.8f, 0.3f, 0.1f), color1 = new Color(0.4f, 0.1f, 0.1f), OrbitLineColor = new Color(1f, 0.5f, 0.2f), polarColor0 = new Color(0.9f, 0.8f, 0.7f), AmosphereColor0 = new Color(1f, 0.6f, 0.3f) }
	};

	public static readonly int propColorTint = Shader.PropertyToID("_ColorTint");

	public static readonly int propColor1Tint = Shader.PropertyToID("_Color1Tint");

	public static readonly int propColorLava = Shader.PropertyToID("_ColorLava");

	public static readonly int propPolarCapColor = Shader.PropertyToID("_PolarCapColor");

	public static readonly int propRimColor = Shader.PropertyToID("_RimColor");

	public static readonly int propRimScale = Shader.PropertyToID("_RimScale");

	public static readonly string keyWordPlanetFogNear = "_PLANET_FOG_NEAR";

	public static readonly string keyWordPlanetFogFar = "_PLANET_FOG_FAR";

	static StarConfig Star(float size, float emitScale, float compensation)
	{
		StarConfig config = new StarConfig { emitScale = new Vector2(emitScale, emitScale), innerEmitScaleCompensation = compensation };
		config.area.size = size;
		config.matValues.Add(new MatValue { propName = "_Multiplier", value = AnimationCurve.Linear(0f, 1f, 10f, 3f) });
		return config;
	}

	public static Material CreatePlanetMat()
	{
		return new Material(Shader.Find("Star Map/Planet"));
	}
}
