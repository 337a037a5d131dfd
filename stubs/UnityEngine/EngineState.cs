// Stand-in for the Unity engine (UnityEngine.Time, Screen, Cursor, SystemInfo, Debug): engine state that the host sets and the game reads.
using System;

namespace UnityEngine
{
    // Host side: Time.Advance(dt) once at the start of each frame.
    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static int frameCount { get; private set; }

        public static void Advance(float dt)
        {
            deltaTime = dt;
            frameCount++;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    // Settable so that a test can stand in for another machine.
    public static class SystemInfo
    {
        /// <summary>
        /// A fixed value here; Unity reports the graphics device's limit.
        /// </summary>
        public static int maxTextureSize { get; set; } = 16384;
        public static int processorCount { get; set; } = Environment.ProcessorCount;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }
}
