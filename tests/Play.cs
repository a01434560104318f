using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A player at the host: a fresh data folder, the game started at the lobby, and typed commands
    /// whose printed output is returned.
    /// </summary>
    public sealed class Play
    {
        public readonly string DataDir;
        private GameHost host;

        public Play(SystemLanguage language = SystemLanguage.English, string dataDir = null)
        {
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = DataDir;
            Application.systemLanguage = language;
            UnityEngine.Random.InitState(1);
            Restart();
        }

        /// <summary>Starts the game again on the same data, as a second launch does.</summary>
        public string Restart()
        {
            host = new GameHost();
            return Capture(() => host.Start());
        }

        public string Do(params string[] commands)
        {
            return Capture(() =>
            {
                foreach (string c in commands)
                    host.Execute(c);
            });
        }

        /// <summary>A new player's first way into the town, past the prologue and the town's hint.</summary>
        public static Play InTown(SystemLanguage language = SystemLanguage.English)
        {
            Play p = new Play(language);
            p.Do("click Sprite Start", "wait 10.1", "click Sprite Start", "click Sprite CharOK", "wait 1",
                "click Sprite NPC Tutorial OK", "wait 1");
            return p;
        }

        /// <summary>Into stage 1 through the world map, past its hint.</summary>
        public static Play InStage1()
        {
            Play p = InTown();
            p.Do("walk NPC WorldMap", "wait 1", "click Sprite Stage Prog 1", "click Sprite Difficulty Yes", "wait 1",
                "click Sprite NPC Tutorial OK", "wait 1");
            return p;
        }

        /// <summary>Waits for a spawner's object, at most the 60 s a spawner waits.</summary>
        public void WaitFor(string name)
        {
            for (int s = 0; s <= 60 && GameObject.Find(name) == null; s++)
                Do("wait 1");
            Assert.NotNull(GameObject.Find(name));
        }

        public bool Ended
        {
            get { return host.Ended; }
        }

        private static string Capture(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(old);
            }
            return sw.ToString();
        }

        public static RzkSlot Slot
        {
            get { return Singleton<RzkSlot>.Instance; }
        }

        public static RzkCommon Common
        {
            get { return Singleton<RzkCommon>.Instance; }
        }

        public static T Find<T>(string name) where T : Component
        {
            foreach (GameObject go in Engine.Live())
                if (go.name == name && go.GetComponent<T>() != null)
                    return go.GetComponent<T>();
            return null;
        }
    }
}
