/*
 * A MonoBehaviour naming a renderer's mesh, materials, shadow flag array, layer, buffer and sfx
 * names, and GPU work type. meshProcedured is NonSerialized, so it is not saved with the
 * component.
 */
using System;
using UnityEngine;

public class RenderableObjectDesc : MonoBehaviour
{
	public string rendererName;

	public int useModelId;

	public int useModelLOD;

	public Mesh mesh;

	public Material[] materials;

	public bool[] castShadow;

	public Layer layer;

	public string bufferPropertyName;

	public string sfxName;

	[NonSerialized]
	public Mesh meshProcedured;

	public EGpuWorkEntry gpuWorkType;
}
