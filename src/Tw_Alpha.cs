using System.Collections;
using UnityEngine;

/// <summary>
/// The dim shadow under a panel: it shows at full alpha, and HideTween fades it out, then hides it.
/// </summary>
public class Tw_Alpha : MonoBehaviour
{
    public float duration = 0.5f;

    private void OnEnable()
    {
        GetComponent<UIWidget>().color = new Color(0f, 0f, 0f, 1f);
    }

    public void HideTween()
    {
        StartCoroutine(FadeOut());
    }

    private IEnumerator FadeOut()
    {
        UIWidget widget = GetComponent<UIWidget>();
        for (float t = 0f; t < duration; t += Time.deltaTime)
        {
            widget.color = new Color(0f, 0f, 0f, 1f - t / duration);
            yield return null;
        }
        NGUITools.SetActive(gameObject, false);
    }
}
