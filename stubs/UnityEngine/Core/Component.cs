// Stand-in for the Unity engine (UnityEngine.Component, Behaviour, MonoBehaviour): parts of a GameObject and their enabled state.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's components are always attached to an object, so the own-name fallback for a
    /// component without one has no Unity counterpart.
    /// </summary>
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go != null ? go.name : base.name; }
            set
            {
                if (go != null)
                {
                    go.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public T[] GetComponents<T>()
        {
            return go.GetComponents<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return go.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return go.GetComponentsInChildren<T>(includeInactive);
        }

        internal void DestroyComponent()
        {
            // Unity refuses to destroy a Transform and logs an error. This stub returns without
            // any message.
            if (this is Transform)
            {
                return;
            }
            if (this is Behaviour b && b.enabled && go.activeInHierarchy)
            {
                PlayerLoop.Enable(b, false);
            }
            PlayerLoop.Destroyed(this);
            go.components.Remove(this);
            destroyed = true;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value)
                {
                    return;
                }
                isEnabled = value;
                if (go != null && go.activeInHierarchy)
                {
                    PlayerLoop.Enable(this, value);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return isEnabled && go != null && go.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized]
        internal bool awoken;

        [NonSerialized]
        internal bool started;

        [NonSerialized]
        internal bool enableCalled;
    }
}
