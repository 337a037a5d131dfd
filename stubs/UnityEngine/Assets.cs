// Stand-in for the Unity engine (UnityEngine.Mesh, AudioClip, ScriptableObject, GUISkin): assets the game only holds references to.
namespace UnityEngine
{
    public class Mesh : Object
    {
    }

    public class AudioClip : Object
    {
        public int samples { get; private set; }
        public int frequency { get; private set; }
        public float length => (float)samples / frequency;

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class GUISkin : ScriptableObject
    {
    }
}
