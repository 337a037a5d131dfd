/*
 * A value type of three ints (theme, mood and space) with its own Equals, GetHashCode and ToString
 * overrides and its own == and != operators.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public struct MusicEnvDesc
{
    /// <summary>
    /// ": this()" zeroes every field first, so any field the body leaves unset stays 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MusicEnvDesc(int _theme, int _mood, int _space) : this() { }

    /// <summary>
    /// Returns default(MusicEnvDesc), so theme, mood and space are all 0, and space then matches
    /// SpaceType.None.
    /// </summary>
    public static MusicEnvDesc none
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return default;
        }
    }

    /// <summary>
    /// Equals, GetHashCode, == and != must agree: two values that compare equal need the same hash,
    /// or dictionary and set lookups will miss them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool Equals(object obj) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int GetHashCode() { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override string ToString() { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool operator !=(MusicEnvDesc a, MusicEnvDesc b) { return default; }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool operator ==(MusicEnvDesc a, MusicEnvDesc b) { return default; }

    /// <summary>
    /// The values are distinct single bits, so an OR of them keeps each one readable; for example,
    /// DysonSphere | DarkFog is 5.
    /// </summary>
    public enum SpaceType
    {
        None = 0,
        DysonSphere = 1,
        BlackHole = 2,
        DarkFog = 4
    }
    public int theme;
    public int mood;
    public int space;
}
