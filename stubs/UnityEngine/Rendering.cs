// Stand-in for Unity's renderers, Animator and immediate-mode GUI: renderers and the GUI record what
// they were asked to show, the Animator plays nothing; nothing is drawn.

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
        public void SetTrigger(string name)
        {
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
