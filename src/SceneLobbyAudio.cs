/*
 * Plays one looped background clip, picked by a tag used as an index into lstBGM, when the stored
 * BGM setting is on, and stops the audio source otherwise. Start and CheckSoundOnOff apply the
 * same rule, so the lobby's music toggles can call it again after changing the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneLobbyAudio : Singleton<SceneLobbyAudio>
{
    public AudioSource audioSrcDefault;
    public List<AudioClip> lstBGM = new List<AudioClip>();

    private void Start()
    {
        if (Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON)
        {
            Play_BGM(RzConst.BGM_TAG.BGM);
        }
        else
        {
            Stop_BGM();
        }
    }

    public void CheckSoundOnOff()
    {
        if (Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON)
        {
            Play_BGM(RzConst.BGM_TAG.BGM);
        }
        else
        {
            Stop_BGM();
        }
    }

    public void Play_BGM(RzConst.BGM_TAG tag)
    {
        if (Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON)
        {
            // The enum value is used as the list index, so the order of lstBGM must follow the tag
            // order.
            audioSrcDefault.clip = lstBGM[(int)tag];
            audioSrcDefault.loop = true;
            audioSrcDefault.volume = 1f;
            audioSrcDefault.Play();
        }
    }

    public void Stop_BGM()
    {
        audioSrcDefault.Stop();
    }
}
