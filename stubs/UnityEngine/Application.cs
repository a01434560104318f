// Stand-in for Unity's Application, SystemInfo, Screen, Debug and SystemLanguage: the host sets the
// language, the data folder and the device id; links and logs are printed.
using System;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Catalan,
        Chinese,
        English,
        Indonesian,
        Korean,
        Thai,
        ChineseSimplified,
        ChineseTraditional
    }

    public static class Application
    {
        private static string dataPath = "save";

        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;

        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[open url] " + url);
        }

        public static void Quit()
        {
            Engine.QuitRequested = true;
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier { get; set; } = "device-0001";
    }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("[log] " + message);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
