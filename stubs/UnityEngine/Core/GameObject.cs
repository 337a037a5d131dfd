// Stand-in for the Unity engine (UnityEngine.GameObject): components, the hierarchy's active state and the lifecycle it drives.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the Transform as the first component and works out activeInHierarchy from the parents
    /// on each read. Active-state changes, new components and destruction go to PlayerLoop. Unity's
    /// GameObject also has tags, Find and other members that this stub lacks.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        bool active = true;

        /// <summary>
        /// A plain field here, so any int is kept; Unity's layer property rejects values outside 0
        /// to 31.
        /// </summary>
        public int layer;

        public GameObject(string name) : this(name, new Transform())
        {
        }

        public GameObject(string name, params Type[] componentTypes) : this(name, Array.IndexOf(componentTypes, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform())
        {
            foreach (Type type in componentTypes)
            {
                if (!typeof(Transform).IsAssignableFrom(type))
                {
                    AddComponent(type);
                }
            }
        }

        GameObject(string name, Transform trans)
        {
            this.name = name;
            trans.go = this;
            components.Add(trans);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = value;
            if (activeInHierarchy != was)
            {
                PlayerLoop.ActiveChanged(this, !was);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) || type == typeof(Transform))
            {
                if (type == typeof(RectTransform) && !(transform is RectTransform))
                {
                    RectTransform rect = new RectTransform();
                    rect.go = this;
                    rect.TakeOver(transform);
                    components[0] = rect;
                }
                return transform;
            }
            // Unity also adds the types named by a RequireComponent attribute and enforces
            // DisallowMultipleComponent. Here only the one component asked for is created.
            Component comp = (Component)Activator.CreateInstance(type, true);
            comp.go = this;
            components.Add(comp);
            if (activeInHierarchy)
            {
                PlayerLoop.Awaken(comp);
            }
            return comp;
        }

        public T GetComponent<T>()
        {
            foreach (Component comp in components)
            {
                if (comp is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component comp in components)
            {
                if (comp is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] found = GetComponentsInChildren<T>(includeInactive);
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Tree())
            {
                if (includeInactive || go.activeInHierarchy)
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        // this object and every descendant, parents before children
        internal List<GameObject> Tree()
        {
            List<GameObject> list = new List<GameObject> { this };
            for (int i = 0; i < list.Count; i++)
            {
                foreach (Transform child in list[i].transform.children)
                {
                    list.Add(child.gameObject);
                }
            }
            return list;
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            Transform source = transform;
            Transform trans = source is RectTransform ? new RectTransform() : new Transform();
            GameObject copy = new GameObject(name, trans);
            copy.active = active;
            copy.layer = layer;
            map[this] = copy;
            map[source] = trans;
            trans.CopyLocal(source);
            foreach (Component comp in components)
            {
                if (comp is Transform)
                {
                    continue;
                }
                Component clone = (Component)Activator.CreateInstance(comp.GetType(), true);
                clone.go = copy;
                copy.components.Add(clone);
                map[comp] = clone;
            }
            foreach (Transform child in source.children)
            {
                GameObject childCopy = child.gameObject.CloneTree(map);
                childCopy.transform.parentTrans = trans;
                trans.children.Add(childCopy.transform);
            }
            return copy;
        }

        internal void Activate()
        {
            if (activeInHierarchy)
            {
                PlayerLoop.ActiveChanged(this, true);
            }
        }

        internal void DestroyTree()
        {
            if (activeInHierarchy)
            {
                PlayerLoop.ActiveChanged(this, false);
            }
            transform.SetParent(null, true);
            foreach (GameObject go in Tree())
            {
                foreach (Component comp in go.components)
                {
                    PlayerLoop.Destroyed(comp);
                    comp.destroyed = true;
                }
                go.destroyed = true;
            }
        }
    }
}
