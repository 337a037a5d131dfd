// Stand-in for the Unity engine (UnityEngine.UI.ScrollRect): the content's place in the viewport, and the mouse wheel moving it.
// The wheel moves it scrollSensitivity pixels a notch and keeps content larger than the viewport covering it.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IScrollHandler
    {
        public RectTransform content { get; set; }

        // the object's own RectTransform when not set
        public RectTransform viewport { get; set; }

        public bool horizontal { get; set; } = true;

        public bool vertical { get; set; } = true;

        public float scrollSensitivity { get; set; } = 1f;

        RectTransform viewRect
        {
            get { return viewport != null ? viewport : uiRect; }
        }

        // the content's extent along the axis, in the viewport's space, and the viewport's own
        void Bounds(int axis, out float contentMin, out float contentSize, out float viewMin, out float viewSize)
        {
            RectTransform view = viewRect;
            Rect r = view.rect;
            viewMin = axis == 0 ? r.xMin : r.yMin;
            viewSize = axis == 0 ? r.width : r.height;
            Vector3[] corners = new Vector3[4];
            content.GetWorldCorners(corners);
            float lo = float.MaxValue;
            float hi = float.MinValue;
            foreach (Vector3 corner in corners)
            {
                Vector3 p = view.InverseTransformPoint(corner);
                float c = axis == 0 ? p.x : p.y;
                lo = Mathf.Min(lo, c);
                hi = Mathf.Max(hi, c);
            }
            contentMin = lo;
            contentSize = hi - lo;
        }

        // moves the content, which sits in the viewport's space, along the axis
        void Move(int axis, float by)
        {
            Vector3 p = content.localPosition;
            if (axis == 0)
            {
                p.x += by;
            }
            else
            {
                p.y += by;
            }
            content.localPosition = p;
        }

        void IScrollHandler.OnScroll(PointerEventData eventData)
        {
            if (!isActiveAndEnabled || content == null)
            {
                return;
            }
            Vector2 delta = eventData.scrollDelta;
            delta.y *= -1f;
            if (vertical && !horizontal)
            {
                delta.y = Mathf.Abs(delta.x) > Mathf.Abs(delta.y) ? delta.x : delta.y;
                delta.x = 0f;
            }
            if (horizontal && !vertical)
            {
                delta.x = Mathf.Abs(delta.y) > Mathf.Abs(delta.x) ? delta.y : delta.x;
                delta.y = 0f;
            }
            ScrollAxis(0, horizontal ? delta.x * scrollSensitivity : 0f);
            ScrollAxis(1, vertical ? delta.y * scrollSensitivity : 0f);
        }

        // only content larger than the viewport scrolls, and never past its edges
        void ScrollAxis(int axis, float by)
        {
            Bounds(axis, out float contentMin, out float contentSize, out float viewMin, out float viewSize);
            if (by == 0f || contentSize <= viewSize)
            {
                return;
            }
            float min = contentMin + by;
            if (min > viewMin)
            {
                by -= min - viewMin;
            }
            else if (min + contentSize < viewMin + viewSize)
            {
                by += viewMin + viewSize - (min + contentSize);
            }
            Move(axis, by);
        }
    }
}
