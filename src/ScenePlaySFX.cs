using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sound effects and voices. Like the music, the clip lists follow the enum order, and nothing
/// plays while sound is off.
/// </summary>
public class ScenePlaySFX : Singleton<ScenePlaySFX>
{
    public AudioSource audioSrcSFX;
    public AudioSource audioSrcVoice;
    public List<AudioClip> lstSFX = new List<AudioClip>();
    public List<AudioClip> lstVOICE = new List<AudioClip>();

    public void Play_SFX(RzConst.SFX_TAG tag, bool loop = false)
    {
        Play(audioSrcSFX, lstSFX, (int)tag, loop);
    }

    public void Play_VOICE(RzConst.VOICE_TAG tag, bool loop = false)
    {
        Play(audioSrcVoice, lstVOICE, (int)tag, loop);
    }

    private void Play(AudioSource source, List<AudioClip> clips, int idx, bool loop)
    {
        if (!Singleton<RzPlayerPrefs>.Instance.IS_SFX_ON)
        {
            return;
        }
        source.clip = clips[idx];
        source.loop = loop;
        source.Play();
    }
}
