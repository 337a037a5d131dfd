// Stand-in for the Unity engine (UnityEngine.Input, KeyCode): input state that the host sets and the game reads.
using System.Collections.Generic;

namespace UnityEngine
{
    // Host side: SetMousePosition(pos), SetMouseButton(button, down), SetKey(key, down), SetScroll(delta) and AddInputString(typed) during a frame,
    // then EndFrame() after the frame's scripts ran (clears the Down/Up edges and the wheel).
    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; private set; }
        public static Vector2 mouseScrollDelta { get; private set; }
        public static string inputString { get; private set; } = "";

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => pressed.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => released.Contains(KeyCode.Mouse0 + button);

        // Forgets every held key and button until the host presses them again.
        public static void ResetInputAxes()
        {
            held.Clear();
            EndFrame();
        }

        public static void SetMousePosition(Vector3 position)
        {
            mousePosition = position;
        }

        public static void SetMouseButton(int button, bool down) => SetKey(KeyCode.Mouse0 + button, down);

        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
            {
                pressed.Add(key);
            }
            else if (!down && held.Remove(key))
            {
                released.Add(key);
            }
        }

        public static void SetScroll(float delta) => mouseScrollDelta += new Vector2(0f, delta);

        // The characters typed this frame.
        public static void AddInputString(string typed) => inputString += typed;

        public static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
            mouseScrollDelta = Vector2.zero;
            inputString = "";
        }
    }

    public enum KeyCode
    {
        Return,
        Escape,
        A,
        RightControl,
        LeftControl,
        RightAlt,
        LeftAlt,
        Mouse0, Mouse1, Mouse2,
    }
}
