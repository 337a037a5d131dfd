/*
 * Keeps an array of AudioData entries with an int capacity and cursor, plus a separate int array
 * bounded by begin and end indices. AddAudioData takes an object id, object type, world position
 * and prefab description and returns an int, and RemoveAudioData takes an int index.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class AudioContainer
{
    public AudioContainer()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public int AddAudioData(int _objId, EObjectType _objType, Vector3 _pos, PrefabDesc _pdesc) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveAudioData(int index) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Expand2x() { }

    public int poolCapacity;
    public int cursor;
    public AudioData[] audioPool;
    public int[] recycleIds;
    public int recycleBegin;
    public int recycleEnd;
}
