// Stand-in for the Unity engine (UnityEngine.UI.Text, UnityEngine.TextGenerator, TextGenerationSettings): a label's text, settings and plain measure.
// Each character is half the font size wide, each line the font size high.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's settings also carry font, colour, spacing and other fields, and its TextGenerator
    /// measures the font's glyphs, not character counts.
    /// </summary>
    public struct TextGenerationSettings
    {
        public int fontSize;

        public HorizontalWrapMode horizontalOverflow;

        public Vector2 generationExtents;
    }

    public class TextGenerator
    {
        static float CharWidth(TextGenerationSettings settings)
        {
            return 0.5f * settings.fontSize;
        }

        public float GetPreferredWidth(string str, TextGenerationSettings settings)
        {
            int longest = 0;
            foreach (string line in (str ?? "").Split('\n'))
            {
                longest = Math.Max(longest, line.Length);
            }
            return longest * CharWidth(settings);
        }

        // with Wrap, lines longer than the extents' width take more than one line
        public float GetPreferredHeight(string str, TextGenerationSettings settings)
        {
            float width = settings.generationExtents.x;
            int perLine = settings.horizontalOverflow == HorizontalWrapMode.Wrap && width > 0f ? Math.Max(1, (int)(width / CharWidth(settings))) : int.MaxValue;
            int lines = 0;
            foreach (string line in (str ?? "").Split('\n'))
            {
                lines += line.Length <= perLine ? 1 : (line.Length + perLine - 1) / perLine;
            }
            return lines * settings.fontSize;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic
    {
        string value = "";

        [NonSerialized]
        TextGenerator layoutGenerator;

        public virtual string text
        {
            get { return value; }
            set { this.value = value ?? ""; }
        }

        public int fontSize { get; set; } = 14;

        public TextAnchor alignment { get; set; }

        public HorizontalWrapMode horizontalOverflow { get; set; }

        /// <summary>
        /// Always 1 here, so measures are never scaled. In Unity, a label on a canvas gets the
        /// canvas's scale factor here.
        /// </summary>
        public float pixelsPerUnit
        {
            get { return 1f; }
        }

        public TextGenerator cachedTextGeneratorForLayout
        {
            get { return layoutGenerator ?? (layoutGenerator = new TextGenerator()); }
        }

        public TextGenerationSettings GetGenerationSettings(Vector2 extents)
        {
            return new TextGenerationSettings { fontSize = fontSize, horizontalOverflow = horizontalOverflow, generationExtents = extents };
        }

        public virtual float preferredWidth
        {
            get { return cachedTextGeneratorForLayout.GetPreferredWidth(value, GetGenerationSettings(Vector2.zero)) / pixelsPerUnit; }
        }

        public virtual float preferredHeight
        {
            get { return cachedTextGeneratorForLayout.GetPreferredHeight(value, GetGenerationSettings(new Vector2(rectTransform.rect.width, 0f))) / pixelsPerUnit; }
        }
    }
}
