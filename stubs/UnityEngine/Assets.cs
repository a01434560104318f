// Stand-in for Unity's assets and Resources: files under Resources/ beside the game's assembly
// load as text assets or sprites; audio clips, sprites and the audio source hold what they are
// given and record what they are asked to play.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class Resources
    {
        private static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        private static Object FromFile(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            if (Path.GetExtension(file) == ".png")
                return new Sprite { name = name };
            return new TextAsset { name = name, text = File.ReadAllText(file) };
        }

        public static Object Load(string path)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path));
            if (!Directory.Exists(dir))
                return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault();
            return file == null ? null : FromFile(file);
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir))
                return new T[0];
            return Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal)
                .Select(FromFile).OfType<T>().ToArray();
        }
    }
}
