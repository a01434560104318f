// Stand-in for Unity's renderers, Animator and immediate-mode GUI: they record what they were asked
// to show or play; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class Animator : Behaviour
    {
        /// <summary>The triggers set so far, in order.</summary>
        public readonly List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }
    }

    public enum TextAnchor
    {
        MiddleCenter
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
    }

    public static class GUI
    {
        /// <summary>The text of the last label drawn.</summary>
        public static string lastLabel;

        public static void Label(Rect position, string text, GUIStyle style)
        {
            lastLabel = text;
        }
    }
}
