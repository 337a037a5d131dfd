// Stand-in for the Unity engine (UnityEngine.EventSystems.UIBehaviour): the base of the UI components.
using System;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }

        // UI components live on a RectTransform; one is given to an object that has a plain Transform
        internal RectTransform uiRect
        {
            get { return transform as RectTransform ?? (RectTransform)gameObject.AddComponent(typeof(RectTransform)); }
        }

        // whether an enabled CanvasGroup on the object or a parent matches
        internal bool AnyCanvasGroup(Func<CanvasGroup, bool> match)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
                {
                    if (group.enabled && match(group))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
