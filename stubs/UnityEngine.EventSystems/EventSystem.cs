// Stand-in for the Unity engine (UnityEngine.EventSystems.EventSystem): the selected object, and the mouse's events to the UI under it.
// Each frame (Update) it reads UnityEngine.Input and sends enter/exit, down/up/click and drag events.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unlike Unity's EventSystem, whose Update hands each frame to its current input module and
    /// raycasters, this stub reads the mouse itself each frame. It handles only three mouse buttons
    /// and sends no touch, scroll, drop or begin-drag and end-drag events.
    /// </summary>
    public class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> systems = new List<EventSystem>();

        [NonSerialized]
        GameObject selected;

        // the mouse's left, right and middle buttons
        [NonSerialized]
        PointerEventData[] pointers;

        [NonSerialized]
        bool pointerSeen;

        public static EventSystem current
        {
            get { return systems.Count > 0 ? systems[0] : null; }
        }

        public GameObject currentSelectedGameObject
        {
            get { return selected; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            systems.Add(this);
        }

        protected override void OnDisable()
        {
            systems.Remove(this);
            base.OnDisable();
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            if (selected == this.selected)
            {
                return;
            }
            // Unity sends IDeselectHandler and ISelectHandler events to every component that takes
            // them, but this stub calls only Selectable components.
            BaseEventData data = new BaseEventData(this);
            ExecuteEvents.Execute<Selectable>(this.selected, data, s => s.OnDeselected());
            this.selected = selected;
            ExecuteEvents.Execute<Selectable>(selected, data, s => s.OnSelected());
        }

        void Update()
        {
            if (current != this)
            {
                return;
            }
            if (pointers == null)
            {
                pointers = new PointerEventData[3];
                for (int i = 0; i < 3; i++)
                {
                    pointers[i] = new PointerEventData(this) { button = (PointerEventData.InputButton)i };
                }
            }
            Vector2 position = Input.mousePosition;
            Vector2 delta = pointerSeen ? position - pointers[0].position : Vector2.zero;
            pointerSeen = true;
            GameObject hit = Raycast(position);
            foreach (PointerEventData data in pointers)
            {
                data.position = position;
            }
            HandleEnterExit(pointers[0], hit);
            for (int i = 0; i < 3; i++)
            {
                PointerEventData data = pointers[i];
                data.pointerEnter = pointers[0].pointerEnter;
                if (Input.GetMouseButtonDown(i))
                {
                    Press(data, hit);
                }
                else if (data.pointerDrag != null && Input.GetMouseButton(i) && delta != Vector2.zero)
                {
                    // Unity sends OnDrag only after BeginDrag, once the movement passes the drag
                    // threshold, but here any movement while the button is held sends it.
                    ExecuteEvents.Execute<IDragHandler>(data.pointerDrag, data, h => h.OnDrag(data));
                }
                if (Input.GetMouseButtonUp(i))
                {
                    Release(data, hit);
                }
            }
        }

        // the topmost raycast target under the pointer: an overlay canvas's UI is laid out in screen pixels
        static GameObject Raycast(Vector2 position)
        {
            // Unity raycasts each canvas through its GraphicRaycaster and orders the hits by
            // canvas sorting and depth, but this stub checks every enabled graphic and orders them
            // by hierarchy alone.
            Graphic top = null;
            foreach (Graphic graphic in Graphic.enabledGraphics)
            {
                if (graphic.raycastTarget && graphic.HitBy(position) && (top == null || DrawnAfter(graphic.transform, top.transform)))
                {
                    top = graphic;
                }
            }
            return top == null ? null : top.gameObject;
        }

        // the root object's age, then the sibling index at each level below it
        static List<int> DrawOrder(Transform t)
        {
            List<int> order = new List<int>();
            for (; t.parent != null; t = t.parent)
            {
                order.Insert(0, t.GetSiblingIndex());
            }
            order.Insert(0, t.gameObject.GetInstanceID());
            return order;
        }

        // drawn later means on top: later roots, later siblings, children after their parent
        static bool DrawnAfter(Transform a, Transform b)
        {
            List<int> x = DrawOrder(a);
            List<int> y = DrawOrder(b);
            for (int i = 0; i < x.Count && i < y.Count; i++)
            {
                if (x[i] != y[i])
                {
                    return x[i] > y[i];
                }
            }
            return x.Count > y.Count;
        }

        static GameObject CommonRoot(GameObject a, GameObject b)
        {
            if (a == null || b == null)
            {
                return null;
            }
            for (Transform s = a.transform; s != null; s = s.parent)
            {
                if (b.transform.IsChildOf(s))
                {
                    return s.gameObject;
                }
            }
            return null;
        }

        // exit to the old hovered chain up to the root shared with the new one, enter to the new chain
        static void HandleEnterExit(PointerEventData data, GameObject target)
        {
            if (target == null || data.pointerEnter == null)
            {
                foreach (GameObject go in data.hovered.ToArray())
                {
                    ExecuteEvents.Execute<IPointerExitHandler>(go, data, h => h.OnPointerExit(data));
                }
                data.hovered.Clear();
                if (target == null)
                {
                    data.pointerEnter = null;
                    return;
                }
            }
            if (data.pointerEnter == target)
            {
                return;
            }
            GameObject common = CommonRoot(data.pointerEnter, target);
            if (data.pointerEnter != null)
            {
                for (Transform t = data.pointerEnter.transform; t != null && (common == null || t != common.transform); t = t.parent)
                {
                    ExecuteEvents.Execute<IPointerExitHandler>(t.gameObject, data, h => h.OnPointerExit(data));
                    data.hovered.Remove(t.gameObject);
                }
            }
            data.pointerEnter = target;
            for (Transform t = target.transform; t != null && (common == null || t != common.transform); t = t.parent)
            {
                ExecuteEvents.Execute<IPointerEnterHandler>(t.gameObject, data, h => h.OnPointerEnter(data));
                data.hovered.Add(t.gameObject);
            }
        }

        void Press(PointerEventData data, GameObject hit)
        {
            // a press outside the selected object's chain drops the selection; a Selectable pressed selects itself
            if (ExecuteEvents.GetEventHandler<Selectable>(hit) != selected)
            {
                SetSelectedGameObject(null);
            }
            GameObject pressed = ExecuteEvents.ExecuteHierarchy<IPointerDownHandler>(hit, data, h => h.OnPointerDown(data));
            if (pressed == null)
            {
                pressed = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
            }
            data.pointerPress = pressed;
            data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(hit);
        }

        static void Release(PointerEventData data, GameObject hit)
        {
            ExecuteEvents.Execute<IPointerUpHandler>(data.pointerPress, data, h => h.OnPointerUp(data));
            GameObject clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(hit);
            if (data.pointerPress != null && data.pointerPress == clickHandler)
            {
                ExecuteEvents.Execute<IPointerClickHandler>(data.pointerPress, data, h => h.OnPointerClick(data));
            }
            data.pointerPress = null;
            data.pointerDrag = null;
        }
    }
}
