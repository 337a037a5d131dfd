/*
 * A static holder for one shared Transform, exposed through the audioBox getter over the public
 * _audioBox field, plus a ClearAudio call.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

public static class GameAudio
{
    public static Transform _audioBox;

    public static Transform audioBox
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ClearAudio() { }
}
