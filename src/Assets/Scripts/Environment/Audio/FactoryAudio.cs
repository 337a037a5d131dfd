/*
 * A component tied to a PlanetData, with an onPlanet flag, an int per-frame audio counter, Init
 * and Free calls, and a Unity Update callback. It also has three handlers that each take an object
 * id, for build, dismantle and kill events.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public class FactoryAudio : MonoBehaviour
{
    public bool onPlanet
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Init() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnEntityBuild(int objId) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnEntityDismantle(int objId) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnEntityKill(int objId) { }
    public PlanetData planet;
    public int frameAudioCount;
}
