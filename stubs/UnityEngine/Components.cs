// Stand-in for the Unity engine (UnityEngine.Canvas, CanvasGroup, AudioSource): components that keep their settings and draw or play nothing.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class AudioSource : Behaviour
    {
    }
}
