using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stage music. Like the lobby's, the clip list follows the tag order and nothing plays while
/// music is off.
/// </summary>
public class SceneStage1BGM : Singleton<SceneStage1BGM>
{
    public AudioSource audioSrcDefault;
    public List<AudioClip> lstBGM = new List<AudioClip>();

    private void Start()
    {
        Play_BGM(RzConst.BGM_TAG.BGM);
    }

    /// <summary>
    /// Starts the tag's music, rising to full volume over fadeIn seconds.
    /// </summary>
    public void Play_BGM(RzConst.BGM_TAG tag, float fadeIn = 0)
    {
        if (Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON)
        {
            audioSrcDefault.clip = lstBGM[(int)tag];
            audioSrcDefault.loop = true;
            audioSrcDefault.volume = fadeIn > 0 ? 0f : 1f;
            audioSrcDefault.Play();
            StartCoroutine(FadeIn(fadeIn));
        }
    }

    private IEnumerator FadeIn(float seconds)
    {
        for (float t = 0f; t < seconds; t += Time.deltaTime)
        {
            audioSrcDefault.volume = Mathf.Lerp(0f, 1f, t / seconds);
            yield return null;
        }
        audioSrcDefault.volume = 1f;
    }
}
