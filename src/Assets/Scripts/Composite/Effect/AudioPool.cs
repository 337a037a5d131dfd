/*
 * A Unity component that holds an AudioSource prefab and an array of AudioSource objects with a
 * capacity and a cursor. It is reached through a static instance property backed by the private
 * _instance field. TakeAudio and PutAudio are static, so a caller can hand over an AudioData, get
 * an AudioSource back and later return it without holding a pool reference. Create and Destroy are
 * static as well, while Awake and OnDestroy are the Unity callbacks run when the component starts
 * up and is destroyed.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public class AudioPool : MonoBehaviour
{
    public AudioPool()
    {
    }

    public static AudioPool instance
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Create() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Destroy() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnDestroy() { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetAudioCapacity(int newCapacity) { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static AudioSource TakeAudio(AudioData au) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PutAudio(AudioSource c) { }

    private static AudioPool _instance;
    public AudioSource audioPrefab;
    public AudioSource[] audioPool;
    public int audioCapacity;
    public int audioCursor;
}
