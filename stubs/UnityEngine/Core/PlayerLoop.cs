// Stand-in for the Unity engine's player loop: calls the scripts' Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy.
// The host runs one frame with PlayerLoop.RunFrame(deltaTime).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        static void Call(MonoBehaviour mb, string message)
        {
            Type type = mb.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, message)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                // A Start declared as IEnumerator only creates its iterator here, so its body
                // never runs; Unity runs such a Start as a coroutine.
                method.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                // An exception from a script leaves RunFrame here and skips the rest of the frame;
                // Unity logs it and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Awaken(Component comp)
        {
            if (!(comp is MonoBehaviour mb) || mb.destroyed)
            {
                return;
            }
            if (!mb.awoken)
            {
                mb.awoken = true;
                behaviours.Add(mb);
                Call(mb, "Awake");
            }
            if (mb.isActiveAndEnabled && !mb.enableCalled && !mb.destroyed)
            {
                mb.enableCalled = true;
                Call(mb, "OnEnable");
            }
        }

        internal static void Enable(Behaviour b, bool value)
        {
            if (value)
            {
                Awaken(b);
            }
            else if (b is MonoBehaviour mb && mb.enableCalled)
            {
                mb.enableCalled = false;
                Call(mb, "OnDisable");
            }
        }

        // root's activeInHierarchy has just turned to nowActive: its subtree, but for children inactive themselves, follows
        internal static void ActiveChanged(GameObject root, bool nowActive)
        {
            foreach (Component comp in root.components.ToArray())
            {
                if (nowActive)
                {
                    Awaken(comp);
                }
                else if (comp is Behaviour b)
                {
                    Enable(b, false);
                }
            }
            foreach (Transform child in root.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    ActiveChanged(child.gameObject, nowActive);
                }
            }
        }

        internal static void Destroyed(Component comp)
        {
            if (comp is MonoBehaviour mb && mb.awoken && behaviours.Remove(mb))
            {
                Call(mb, "OnDestroy");
            }
        }

        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);
            MonoBehaviour[] live = behaviours.ToArray();
            foreach (MonoBehaviour mb in live)
            {
                if (!mb.started && !mb.destroyed && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            foreach (string message in new[] { "Update", "LateUpdate" })
            {
                foreach (MonoBehaviour mb in live)
                {
                    if (mb.started && !mb.destroyed && mb.isActiveAndEnabled)
                    {
                        Call(mb, message);
                    }
                }
            }
            Input.EndFrame();
        }
    }
}
