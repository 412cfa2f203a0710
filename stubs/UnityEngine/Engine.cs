// A stand-in for the Unity engine: input, time and the log, which the host sets and reads.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode { A, D, E, Q, S, W, Space, LeftArrow, RightArrow }

    public static class Input {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) => held.Contains(key);

        // Only in the first frame the key is held.
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

        // The host: the keys held in the next frame.
        public static void SetKeys(params KeyCode[] keys) {
            pressed = new HashSet<KeyCode>(keys);
            pressed.ExceptWith(held);
            held = new HashSet<KeyCode>(keys);
        }
    }

    public static class Time {
        public static float deltaTime;
        public static float time;
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
