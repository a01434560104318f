// Stand-in for NGUI's widgets: labels, sprites, panels, buttons, toggles, grids and the root, as
// plain components that hold what the scripts set (nothing is drawn).
using System.Linq;
using UnityEngine;

public class UIRect : MonoBehaviour
{
}

public class UIWidget : UIRect
{
    public Color color { get; set; } = new Color(1, 1, 1, 1);
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
}

public class UILabel : UIWidget
{
    public string text { get; set; } = "";
    public bool applyGradient { get; set; } = true;
}

public class UIAtlas : MonoBehaviour
{
}

public class UIBasicSprite : UIWidget
{
    public float fillAmount { get; set; } = 1f;
}

public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; } = "";
    public UIAtlas atlas { get; set; }
}

public class UI2DSprite : UIBasicSprite
{
    public Sprite sprite2D { get; set; }
}

public class UIPanel : UIRect
{
    public int depth;
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public class UIButtonColor : UIWidgetContainer
{
}

public class UIWidgetContainer : MonoBehaviour
{
}

public class UIButton : UIButtonColor
{
    public bool isEnabled = true;
}

/// <summary>NGUI toggles itself on a tap; toggles of the same group are exclusive.</summary>
public class UIToggle : UIWidgetContainer
{
    public int group;
    private bool state;

    public bool value
    {
        get { return state; }
        set
        {
            state = value;
            if (value && group != 0)
                foreach (UIToggle other in Engine.Live().Select(g => g.GetComponent<UIToggle>()).Where(t => t != null))
                    if (other != this && other.group == group)
                        other.state = false;
        }
    }

    private void OnClick()
    {
        value = group != 0 || !value;
    }
}

public class UIGrid : UIWidgetContainer
{
    /// <summary>Lays the active children out in one row, 200 apart.</summary>
    public void Reposition()
    {
        int i = 0;
        foreach (Transform child in Enumerable.Range(0, transform.childCount).Select(transform.GetChild))
        {
            if (!child.gameObject.activeSelf)
                continue;
            child.localPosition = new Vector3(200f * i++, 0, 0);
        }
    }
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        go.SetActive(state);
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        // Unlike NGUI, the child keeps the prefab's layer and local transform instead of taking
        // the parent's layer and an identity transform.
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        go.transform.SetParent(parent.transform, false);
        return go;
    }
}
