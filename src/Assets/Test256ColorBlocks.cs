/*
 * A Unity component with block prefabs, a builtin config, a layout group, grid spacing and count
 * settings, and HSV arrays. Its four creation and read methods carry ContextMenu, so each one can
 * be run from the component's Inspector menu in the editor without entering play mode.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class Test256ColorBlocks : MonoBehaviour
{
	public GameObject blockPrefab;
	public GameObject sColorPrefab;
	public BuiltinConfig builtin;
	public RectTransform stdGroup;
	public int gap;
	public int amount;
	public int rowNum;
	[SerializeField]
	public Vector3[] sceneHsv;//所有场景色
	public Vector3[] hsv;//用于提取场景色数据
	public Vector3[] standardHsv;
	public Vector3[] textHsv;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Awake()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[ContextMenu("Create Blocks")]
	public void CreateBlocks()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[ContextMenu("Create Text Color Blocks")]
	public void CreateTextColorBlocks()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[ContextMenu("Get Color Indexs")]
	public void GetColorIndex()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[ContextMenu("GO to HSV")]
	public void ReadGO()
	{
	}

	/// <summary>
	/// Returns false for any pair of colors and any delta.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public bool ColorEqual(Color a, Color b, float delta = 0.001f)
	{
		return false;
	}
}
