// Stand-in for the Unity engine (UnityEngine.UI.Toggle): an on/off switch that a click flips.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        bool on;

        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return on; }
            set { Set(value, true); }
        }

        /// <summary>
        /// Unity also lets a ToggleGroup turn other toggles off here; this stub has no group.
        /// </summary>
        void Set(bool value, bool notify)
        {
            if (on == value)
            {
                return;
            }
            on = value;
            if (notify)
            {
                onValueChanged.Invoke(on);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && isActiveAndEnabled && IsInteractable())
            {
                isOn = !isOn;
            }
        }
    }
}
