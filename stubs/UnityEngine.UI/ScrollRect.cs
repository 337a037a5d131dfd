// Stand-in for the Unity engine (UnityEngine.UI.ScrollRect): a scroll view that holds its content object; nothing scrolls it.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour
    {
        public RectTransform content { get; set; }
    }
}
