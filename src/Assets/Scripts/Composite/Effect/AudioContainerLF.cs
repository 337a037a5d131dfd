/*
 * Has the same layout as the Vector3 container, but over AudioDataLF entries. The full add
 * overload also takes an astro id and a VectorLF3 position.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class AudioContainerLF
{
    public AudioContainerLF()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddAudioDataLF(int _objId, EObjectType _objType, int _astroId, VectorLF3 _pos, PrefabDesc _pdesc) { return default; }

    /// <summary>
    /// This overload takes a whole AudioDataLF instead of the separate id, type, astro id, position
    /// and prefab arguments of the overload above. Both overloads return an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddAudioDataLF(AudioDataLF au) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveAudioDataLF(int index) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Expand2x() { }

    public int poolCapacity;
    public int cursor;
    public AudioDataLF[] audioPool;
    public int[] recycleIds;
    public int recycleBegin;
    public int recycleEnd;
}
