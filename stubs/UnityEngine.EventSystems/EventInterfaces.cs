// Stand-in for the Unity engine (UnityEngine.EventSystems handler interfaces and ExecuteEvents): sending an event to the components that take it.
using System;

namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    // Unity's drag handler, kept internal until the game's code names it.
    internal interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    internal static class ExecuteEvents
    {
        static bool Receives(object handler)
        {
            return !(handler is Behaviour b) || b.isActiveAndEnabled;
        }

        // every active and enabled component of the target that takes T gets the call
        internal static bool Execute<T>(GameObject target, BaseEventData eventData, Action<T> call)
        {
            if (target == null)
            {
                return false;
            }
            bool handled = false;
            foreach (T handler in target.GetComponents<T>())
            {
                if (handler as Object != null && Receives(handler))
                {
                    call(handler);
                    handled = true;
                }
            }
            return handled;
        }

        static bool CanHandle<T>(GameObject go)
        {
            foreach (T handler in go.GetComponents<T>())
            {
                if (Receives(handler))
                {
                    return true;
                }
            }
            return false;
        }

        // the object itself or its nearest parent with a component that takes T
        internal static GameObject GetEventHandler<T>(GameObject root)
        {
            for (Transform t = root == null ? null : root.transform; t != null; t = t.parent)
            {
                if (CanHandle<T>(t.gameObject))
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        internal static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, Action<T> call)
        {
            GameObject handler = GetEventHandler<T>(root);
            Execute(handler, eventData, call);
            return handler;
        }
    }
}
