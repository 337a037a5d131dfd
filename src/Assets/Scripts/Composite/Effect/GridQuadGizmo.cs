/*
 * A component with edge, cell, area, extend, fade, size and offset settings for a MeshRenderer
 * quad, with a Refresh method and an updatePerFrame flag.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Unity call OnEnable and Update while editing a scene too, not only in
/// Play mode.
/// </summary>
[ExecuteInEditMode]
public class GridQuadGizmo : MonoBehaviour
{
    public GridQuadGizmo()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Refresh() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnEnable() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }

    public float edgeLength;
    public float cellSize;
    public bool turn;
    public int area;
    public float extend;
    public float fadeout;
    public bool updatePerFrame;
    public MeshRenderer quadRenderer;
    public float quadSize;
    public Vector2 centerOffset;
    public const float aspect = 1.1539569f;
}
