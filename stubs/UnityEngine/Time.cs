// Stand-in for Unity's UnityEngine.Time and Input (the engine can't be had here). There is no touch
// screen; a click is Fire1 down for one frame.
using System;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// The frame's time in seconds times timeScale.
        /// </summary>
        public static float deltaTime => Engine.frameTime * timeScale;
    }

    public static class Input
    {
        internal static bool fire1;

        /// <summary>
        /// The player clicks: Fire1 is down in the next frame. The stand-in's own, for the host.
        /// </summary>
        public static void Click() => fire1 = true;

        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && fire1;

        public static int touchCount => 0;

        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index), "no touch screen");
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public enum TouchPhase
    {
        Began
    }
}
