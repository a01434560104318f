// Stand-in for Unity's Input: the host presses a key (the device's back key is Escape), which is
// down for the next frame only.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static void PressKey(KeyCode key)
        {
            down.Add(key);
        }

        internal static void EndFrame()
        {
            down.Clear();
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }
}
