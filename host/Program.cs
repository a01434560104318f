using System;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Starts the game at "Scene Lobby" and reads one command a line from standard input.
    /// Options: --lang NAME (a SystemLanguage name), --data DIR (the persistent data folder).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--lang")
                    Application.systemLanguage = Enum.Parse<SystemLanguage>(args[i + 1], true);
                else if (args[i] == "--data")
                    Application.persistentDataPath = args[i + 1];
                else
                {
                    Console.Error.WriteLine("usage: Host [--lang NAME] [--data DIR]");
                    return 2;
                }
            }
            GameHost host = new GameHost();
            host.Start();
            string line;
            while (!host.Ended && (line = Console.ReadLine()) != null)
                host.Execute(line);
            return 0;
        }
    }
}
