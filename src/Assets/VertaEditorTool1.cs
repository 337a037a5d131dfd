/*
 * MonoBehaviour holding a generator group Transform and a mesh data path.
 */
using UnityEngine;

public class VertaEditorTool1 : MonoBehaviour
{
	public Transform generatorGroup;

	public string meshDataPath;
}
