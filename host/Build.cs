using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
    /// <summary>What a scene file holds, made in code: objects, components and Inspector values.</summary>
    public static class Build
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
    
        /// <summary>
        /// As the Inspector holds them: fills each empty object field (and array, of the size the
        /// code reads) of a script with a fresh blank object named after the field, made under the
        /// parent that place gives for the field's name. Only scene parts are filled, not scripts.
        /// Fields of the same name in several scripts share one object, as one label in a scene.
        /// </summary>
        public static void Fill(Component script, Func<string, GameObject> place, IDictionary<string, int> sizes = null,
            IDictionary<string, object> made = null)
        {
            made = made ?? new Dictionary<string, object>();
            foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (!Blankable(t) || f.GetValue(script) is Array || f.GetValue(script) as UnityEngine.Object != null)
                    continue;
                if (made.TryGetValue(f.Name, out object same))
                {
                    f.SetValue(script, same);
                    continue;
                }
                if (!f.FieldType.IsArray)
                {
                    f.SetValue(script, made[f.Name] = Blank(t, f.Name, place(f.Name)));
                    continue;
                }
                Array a = Array.CreateInstance(t, sizes[f.Name]);
                for (int i = 0; i < a.Length; i++)
                    a.SetValue(Blank(t, f.Name + " " + (i + 1), place(f.Name)), i);
                f.SetValue(script, made[f.Name] = a);
            }
        }

        private static bool Blankable(Type t)
        {
            return t == typeof(GameObject) || t == typeof(Sprite) || t == typeof(SpriteRenderer) || t == typeof(Animator)
                || typeof(UIRect).IsAssignableFrom(t) || typeof(UIWidgetContainer).IsAssignableFrom(t) || t == typeof(UIAtlas);
        }

        private static UnityEngine.Object Blank(Type t, string name, GameObject parent)
        {
            if (t == typeof(Sprite))
                return new Sprite { name = name };
            GameObject go = Obj(name, parent);
            return t == typeof(GameObject) ? go : go.AddComponent(t);
        }
    }
}
