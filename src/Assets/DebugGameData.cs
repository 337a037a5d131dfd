/*
 * Holds debug snapshots in public, serializable fields: an array of FactoryInfo records with its
 * own count field, an array of StarInfo records that each nest a PlanetInfo array, and pause and
 * tick settings. Unity calls Start once before the first Update, then calls Update once per frame.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class DebugGameData : MonoBehaviour
{
	/// <summary>
	/// Marked Serializable so Unity can store arrays of this struct on the component and show them
	/// in the Inspector.
	/// </summary>
	[Serializable]
	public struct FactoryInfo
	{
		public string name;
		public int planetId;
		public bool landed;
		public int planetThemeId;
		public int planetStyleId;
		public int planetAlgoId;
		public int veinCount;
		public int vegeCount;
		public int entityCount;
		public int prebuildCount;
		/// <summary>
		/// Takes only the name and sets every other field to zero or false, so new FactoryInfo("a")
		/// equals default(FactoryInfo) except that name is "a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FactoryInfo(string _name)
		{
			name = _name; planetId = 0;
			landed = false; planetThemeId = 0; planetStyleId = 0; planetAlgoId = 0;
			veinCount = 0; vegeCount = 0; entityCount = 0; prebuildCount = 0;
		}
	}

	[Serializable]
	public struct PlanetInfo
	{
		public string name;
		public int id;
		public bool loaded;
		public bool loading;
		public bool wanted;
		public bool factoryLoaded;
		public bool factoryLoading;
		public int factoryIndex;
		public int theme;
		public int style;
		public int algo;
		
		public GameObject gameObject;
		public GameObject bodyObject;
		public Material terrainMaterial;
		public Material oceanMaterial;
		public Material atmosMaterial;
		public Material atmosMaterialLate;
		public Material nephogramMaterial;
		public Material cloudMaterial;
		public Material minimapMaterial;
		public Material reformMaterial0;
		public Material reformMaterial1;
		public RenderTexture heightmap;
		public AmbientDesc ambientDesc;
		public Color groundScreenColor;
		public AudioClip ambientSfx;
		public float ambientSfxVolume;
	}

	[Serializable]
	public struct StarInfo
	{
		public string name;
		public int id;
		public bool loaded;
		public PlanetInfo[] planets;
	}

	public int factoryCount;
	public FactoryInfo[] factories;
	public StarInfo[] starInfos;

	public bool setPause;
	public bool fixGameTick;
	public long gameTick;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Update()
	{
	}
}
