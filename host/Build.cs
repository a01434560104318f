using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Host
{
    /// <summary>What a scene file holds, made in code: objects, components and Inspector values.</summary>
    internal static class Build
    {
        public static GameObject Obj(string name, GameObject parent = null, bool active = true)
        {
            GameObject go = new GameObject(name);
            if (parent != null)
                go.transform.SetParent(parent.transform, false);
            if (!active)
                go.SetActive(false);
            return go;
        }

        public static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component
        {
            return Obj(name, parent, active).AddComponent<T>();
        }

        public static GameObject Panel(string name, GameObject parent, bool active = true, float y = 0f)
        {
            GameObject go = Obj(name, parent, active);
            go.AddComponent<UIPanel>();
            go.transform.localPosition = new Vector3(0, y, 0);
            return go;
        }

        public static UILabel Label(string name, GameObject parent)
        {
            return Add<UILabel>(name, parent);
        }

        public static UISprite Sprite(string name, GameObject parent)
        {
            return Add<UISprite>(name, parent);
        }

        /// <summary>Buttons that carry the script T, which reads their names.</summary>
        public static void Buttons<T>(GameObject parent, params string[] names) where T : Component
        {
            foreach (string name in names)
                Add<T>(name, parent);
        }

        /// <summary>Blank clips, one for each name of an enum, in its order.</summary>
        public static List<AudioClip> Clips<TEnum>() where TEnum : struct, Enum
        {
            return Enum.GetNames<TEnum>().Select(n => new AudioClip { name = n }).ToList();
        }

        /// <summary>The sound effects and voices that every scene plays through.</summary>
        public static void Sound()
        {
            ScenePlaySFX sfx = Add<ScenePlaySFX>("SFX");
            sfx.audioSrcSFX = sfx.gameObject.AddComponent<AudioSource>();
            sfx.audioSrcVoice = sfx.gameObject.AddComponent<AudioSource>();
            sfx.lstSFX = Clips<RzConst.SFX_TAG>();
            sfx.lstVOICE = Clips<RzConst.VOICE_TAG>();
        }
    }
}
