// Stand-in for the Unity engine (UnityEngine.UI.LayoutElement, VerticalLayoutGroup): settings kept, no layout pass.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth { get; set; } = -1f;

        public float preferredHeight { get; set; } = -1f;

        public float flexibleWidth { get; set; } = -1f;

        public float flexibleHeight { get; set; } = -1f;
    }

    public class VerticalLayoutGroup : UIBehaviour
    {
    }
}
