// Stand-in for the Unity engine (UnityEngine.UI.Selectable, Button): interactable state, selection, and the button's click.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler
    {
        bool interactableValue = true;

        public bool interactable
        {
            get { return interactableValue; }
            set
            {
                interactableValue = value;
                EventSystem system = EventSystem.current;
                if (!value && system != null && system.currentSelectedGameObject == gameObject)
                {
                    system.SetSelectedGameObject(null);
                }
            }
        }

        // its own flag, and no CanvasGroup above that turns interaction off
        internal bool IsInteractable()
        {
            // Every enabled CanvasGroup up to the root counts; Unity stops climbing at a group
            // with ignoreParentGroups set.
            return interactableValue && !AnyCanvasGroup(g => !g.interactable);
        }

        public virtual void Select()
        {
            EventSystem system = EventSystem.current;
            if (system != null)
            {
                system.SetSelectedGameObject(gameObject);
            }
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            // Unity also requires a navigation mode other than None; this stub has no navigation.
            if (eventData.button == PointerEventData.InputButton.Left && IsInteractable())
            {
                Select();
            }
        }

        internal virtual void OnSelected()
        {
        }

        internal virtual void OnDeselected()
        {
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && isActiveAndEnabled && IsInteractable())
            {
                onClick.Invoke();
            }
        }
    }
}
