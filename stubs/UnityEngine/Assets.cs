// Stand-in for the Unity engine (UnityEngine.Mesh, AudioClip, ScriptableObject, GUISkin): assets the game only holds references to.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class GUISkin : ScriptableObject
    {
    }
}
