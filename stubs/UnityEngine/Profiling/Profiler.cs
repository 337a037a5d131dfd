// Stand-in for the Unity engine (UnityEngine.Profiling.Profiler): the game's files import the namespace and call nothing in it.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
    }
}
