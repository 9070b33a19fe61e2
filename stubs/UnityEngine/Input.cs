// Stand-in for the Unity engine, not Unity's code: input as the host feeds it, time, the screen
// and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended }

    public enum KeyCode { Space, Q, W, E, A, S, D }

    public struct Touch
    {
        public TouchPhase phase;
        public int tapCount;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        internal static string key;

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(string name) => name == key;
        public static bool GetKeyDown(KeyCode code) => GetKeyDown(code.ToString().ToLower());

        // The mouse's button follows the first touch, as Unity simulates it from touches.
        public static bool GetButtonDown(string buttonName) => touchCount > 0 && touches[0].phase == TouchPhase.Began;
        public static bool GetButton(string buttonName) => touchCount > 0 && touches[0].phase != TouchPhase.Ended;
        public static bool GetButtonUp(string buttonName) => touchCount > 0 && touches[0].phase == TouchPhase.Ended;
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class Screen
    {
        public static int width = 800, height = 600;
    }

    public static class Debug
    {
        public static readonly List<string> logs = new List<string>();

        public static void Log(object message)
        {
            logs.Add(message + "");
            Console.WriteLine("log: " + message);
        }
    }
}
