// Stand-in for the Unity engine (UnityEngine.Object): identity, names, Destroy and Instantiate (a copy of the object tree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextInstanceId;

        int instanceId = ++nextInstanceId;

        string objectName = "";

        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public int GetInstanceID()
        {
            return instanceId;
        }

        static bool IsNull(Object obj)
        {
            return (object)obj == null || obj.destroyed;
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
            {
                return IsNull(a) && IsNull(b);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj ? this == obj : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        public static void Destroy(Object obj)
        {
            if (IsNull(obj))
            {
                return;
            }
            if (obj is GameObject go)
            {
                go.DestroyTree();
            }
            else if (obj is Component comp)
            {
                comp.DestroyComponent();
            }
            else
            {
                // An asset is marked destroyed at once here, so it tests equal to null right after
                // the call; Unity defers Destroy until after the current Update loop.
                obj.destroyed = true;
            }
        }

        // assets (materials, textures) copy themselves; a deriving asset copies what it owns
        protected virtual Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = ++nextInstanceId;
            return copy;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null, true);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Instantiate(original, parent, false);
        }

        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
        {
            GameObject source = original is GameObject g ? g : (original as Component)?.gameObject;
            // A null original gets past this test and throws NullReferenceException in CloneAsset;
            // Unity throws ArgumentException for a null original.
            if (source == null)
            {
                T asset = (T)original.CloneAsset();
                asset.name = original.name + "(Clone)";
                return asset;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = source.CloneTree(map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            root.name = source.name + "(Clone)";
            if (parent != null)
            {
                root.transform.SetParent(parent, instantiateInWorldSpace);
            }
            root.Activate();
            return (T)map[original];
        }

        // Copies a component's state as the engine's serializer would: the engine's own components whole, the game's
        // serialized fields (public or [SerializeField], not [NonSerialized]); references into the copied tree point
        // into the copy, events start empty.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                bool engineType = type.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engineType && !field.IsDefined(typeof(NonSerializedAttribute)) || IsSerialized(field))
                    {
                        field.SetValue(to, CopyValue(field.GetValue(from), map, 0));
                    }
                }
            }
        }

        static bool IsSerialized(FieldInfo field)
        {
            if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(field.FieldType))
            {
                return false;
            }
            return field.IsPublic || field.IsDefined(typeof(SerializeField));
        }

        static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null || value is string || value is Delegate || value.GetType().IsValueType)
            {
                return value is Delegate ? null : value;
            }
            if (value is Object obj)
            {
                return map.TryGetValue(obj, out Object mapped) ? mapped : obj;
            }
            Type type = value.GetType();
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    copy.Add(CopyValue(item, map, depth + 1));
                }
                return copy;
            }
            if (type.Namespace == "UnityEngine.Events")
            {
                // A UnityEvents value is replaced by a new empty instance, so its persistent
                // listeners are lost as well; Unity's serializer copies persistent listeners and
                // drops only those added at runtime.
                return Activator.CreateInstance(type);
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && depth < 8 && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(type);
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (IsSerialized(field))
                        {
                            field.SetValue(copy, CopyValue(field.GetValue(value), map, depth + 1));
                        }
                    }
                }
                return copy;
            }
            // Any other reference, such as a Dictionary or a class without [Serializable], is
            // shared with the original here; Unity's serializer skips such fields, so the copy
            // keeps its own initial value.
            return value;
        }
    }
}
