// Stand-in for the Unity engine (UnityEngine.RectTransform): anchors, pivot, size and the rect they give inside the parent's rect.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);

        Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);

        Vector2 pivotValue = new Vector2(0.5f, 0.5f);

        Vector2 anchoredPos;

        Vector2 size = new Vector2(100f, 100f);

        internal override void CopyLocal(Transform source)
        {
            base.CopyLocal(source);
            if (source is RectTransform r)
            {
                anchorMinValue = r.anchorMinValue;
                anchorMaxValue = r.anchorMaxValue;
                pivotValue = r.pivotValue;
                anchoredPos = r.anchoredPos;
                size = r.size;
            }
        }

        internal override void TakeOver(Transform old)
        {
            base.TakeOver(old);
            localPosition = old.localPos;
        }

        public Vector2 anchorMin
        {
            get { return anchorMinValue; }
            set { anchorMinValue = value; }
        }

        public Vector2 anchorMax
        {
            get { return anchorMaxValue; }
            set { anchorMaxValue = value; }
        }

        public Vector2 pivot
        {
            get { return pivotValue; }
            set { pivotValue = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return anchoredPos; }
            set { anchoredPos = value; }
        }

        public Vector2 sizeDelta
        {
            get { return size; }
            set { size = value; }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPos - Vector2.Scale(size, pivotValue); }
            set
            {
                Vector2 max = offsetMax;
                size = max - value;
                anchoredPos = value + Vector2.Scale(size, pivotValue);
            }
        }

        /// <summary>
        /// Only readable here; Unity's offsetMax can also be set.
        /// </summary>
        public Vector2 offsetMax
        {
            get { return anchoredPos + Vector2.Scale(size, Vector2.one - pivotValue); }
        }

        Rect parentRect
        {
            get { return parentTrans is RectTransform p ? p.rect : new Rect(0f, 0f, 0f, 0f); }
        }

        public Rect rect
        {
            get
            {
                Rect pr = parentRect;
                float w = pr.width * (anchorMaxValue.x - anchorMinValue.x) + size.x;
                float h = pr.height * (anchorMaxValue.y - anchorMinValue.y) + size.y;
                return new Rect(-pivotValue.x * w, -pivotValue.y * h, w, h);
            }
        }

        // where the pivot sits in the parent's rect when anchoredPosition is zero
        Vector2 anchorReference
        {
            get
            {
                Rect pr = parentRect;
                return new Vector2(pr.x + pr.width * Mathf.Lerp(anchorMinValue.x, anchorMaxValue.x, pivotValue.x), pr.y + pr.height * Mathf.Lerp(anchorMinValue.y, anchorMaxValue.y, pivotValue.y));
            }
        }

        public override Vector3 localPosition
        {
            get
            {
                Vector2 p = anchorReference + anchoredPos;
                return new Vector3(p.x, p.y, localPos.z);
            }
            set
            {
                anchoredPos = (Vector2)value - anchorReference;
                localPos.z = value.z;
            }
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            // A null array or one shorter than four throws here; Unity logs an error and leaves
            // the array untouched.
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0f));
            corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0f));
            corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0f));
            corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0f));
        }
    }
}
