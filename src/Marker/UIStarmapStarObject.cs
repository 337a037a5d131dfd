/*
 * Holds the scene references for one star's visual object: three renderers, two material blenders
 * with their materials, and the camera transform. vscale, vpos, vdist and vradius are runtime-only
 * view values; starObjPos uses VectorLF3.
 */
using System;
using UnityEngine;

public class UIStarmapStarObject : ManualBehaviour
{
    public StarData star;

    public UIStarmap starmap;

    public Renderer spotObj;

    public Renderer massObj;

    public Renderer blackObj;

    public StarMaterialBlender spotBlender;

    public StarMaterialBlender massBlender;

    public Material spotMat;

    public Material massMat;

    public Transform camTrans;

    [NonSerialized]
    public Vector3 vscale;

    [NonSerialized]
    public Vector3 vpos;

    [NonSerialized]
    public float vdist;

    [NonSerialized]
    public float vradius;

    public VectorLF3 starObjPos;
}
