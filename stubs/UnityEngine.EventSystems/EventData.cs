// Stand-in for the Unity engine (UnityEngine.EventSystems.BaseEventData, PointerEventData): what the event system tells the handlers.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem)
        {
        }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left = 0,
            Right = 1,
            Middle = 2
        }

        internal GameObject pointerDrag;

        // the hovered object and its parents that were sent an enter
        internal readonly List<GameObject> hovered = new List<GameObject>();

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public GameObject pointerEnter { get; set; }

        public GameObject pointerPress { get; set; }

        public InputButton button { get; set; }

        public Vector2 position { get; set; }
    }
}
