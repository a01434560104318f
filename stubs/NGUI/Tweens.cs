// Stand-in for NGUI's tweeners: TweenPosition moves its object from `from` to `to` over its
// duration.
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once
    }

    public Style style = Style.Once;
    public float duration = 1f;
    protected float elapsed;

    protected virtual void Apply(float factor)
    {
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0 ? 1f : elapsed / duration;
        if (t >= 1f)
        {
            Apply(1f);
            enabled = false;
            return;
        }
        Apply(t);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Apply(float factor)
    {
        transform.localPosition = from + (to - from) * factor;
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tp = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tp.from = go.transform.localPosition;
        tp.to = pos;
        // A zero duration lands on the next frame here; NGUI sets the position at once.
        tp.duration = duration;
        tp.elapsed = 0f;
        tp.enabled = true;
        return tp;
    }
}
