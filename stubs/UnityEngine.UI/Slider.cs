// Stand-in for the Unity engine (UnityEngine.UI.Slider): a value kept in its range, set by code or by pressing and dragging across it.
// Whole numbers if asked; the pointer's x across the slider's rect runs from min (left) to max (right).
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Slider : Selectable, IDragHandler
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        float min;

        float max = 1f;

        bool whole;

        float current;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        // a change of range or of whole numbers puts the value back in bounds, with the event if it moves
        public float minValue
        {
            get { return min; }
            set
            {
                if (min != value)
                {
                    min = value;
                    Set(current, true);
                }
            }
        }

        public float maxValue
        {
            get { return max; }
            set
            {
                if (max != value)
                {
                    max = value;
                    Set(current, true);
                }
            }
        }

        public bool wholeNumbers
        {
            get { return whole; }
            set
            {
                if (whole != value)
                {
                    whole = value;
                    Set(current, true);
                }
            }
        }

        public virtual float value
        {
            get { return whole ? Mathf.Round(current) : current; }
            set { Set(value, true); }
        }

        void Set(float input, bool notify)
        {
            float v = Mathf.Clamp(input, min, max);
            if (whole)
            {
                v = Mathf.Round(v);
            }
            if (current == v)
            {
                return;
            }
            current = v;
            if (notify)
            {
                onValueChanged.Invoke(v);
            }
        }

        bool MayDrag(PointerEventData eventData)
        {
            return isActiveAndEnabled && IsInteractable() && eventData.button == PointerEventData.InputButton.Left;
        }

        void UpdateDrag(PointerEventData eventData)
        {
            RectTransform rt = uiRect;
            Rect r = rt.rect;
            if (r.width > 0f && RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, eventData.position, null, out Vector2 local))
            {
                value = Mathf.Lerp(min, max, Mathf.Clamp01((local.x - r.x) / r.width));
            }
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);
            if (MayDrag(eventData))
            {
                UpdateDrag(eventData);
            }
        }

        void IDragHandler.OnDrag(PointerEventData eventData)
        {
            if (MayDrag(eventData))
            {
                UpdateDrag(eventData);
            }
        }    }
}
