// Stand-in for the Unity engine (UnityEngine.UI.Image, RawImage): the sprite or texture shown and how; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple,
            Filled
        }

        Sprite overrideValue;

        float fill = 1f;

        public Sprite sprite { get; set; }

        // the sprite shown: the override when set, else sprite
        public Sprite overrideSprite
        {
            get { return overrideValue != null ? overrideValue : sprite; }
            set { overrideValue = value; }
        }

        public Type type { get; set; }

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }
}
