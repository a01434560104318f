/*
 * Reads one typed command at a time, advances the engine frame by frame for it, and prints the
 * screen as text lines, but only the lines that differ from what it printed last. Start must run
 * first: it registers the scenes, hooks the end of each scene and reports the first screen. After
 * that, Execute hands each line to Run, which calls Tap, Walk, a key press or a wait and then
 * Report. Report and PrintChanges share the shown list as the base for the next diff, and a scene
 * change resets it after flushing the screen captured when the old scene ended.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Runs the typed commands: NGUI's taps, walks on the map, waiting, and what the screen shows.
    /// After each command it prints what changed on the screen.
    /// </summary>
    public class GameHost
    {
        /// <summary>
        /// The lines last printed as the screen, which the next diff compares against; a new scene
        /// swaps in an empty list, so its whole first screen prints as new lines.
        /// </summary>
        private List<string> shown = new List<string>();
        /// <summary>
        /// The SceneEnding handler sets this to the screen just before a scene goes away, and
        /// Report clears it once it has printed the difference.
        /// </summary>
        private List<string> lastOfScene;
        /// <summary>
        /// The scene Report last announced; when it differs from Engine.SceneName, Report treats
        /// the scene as changed.
        /// </summary>
        private string scene;
        private bool quit;
        /// <summary>
        /// The static SceneEnding handler writes to this host. The handler is attached only while
        /// no host is active and reads this field on each call, so a second Start redirects the one
        /// handler instead of adding another.
        /// </summary>
        private static GameHost active;

        public bool Ended
        {
            get { return quit || Engine.QuitRequested; }
        }

        public void Start(string firstScene = "Scene Lobby")
        {
            Scenes.RegisterAll();
            // One host at a time keeps the last screen of a scene.
            if (active == null)
                Engine.SceneEnding += () => active.lastOfScene = Screen();
            active = this;
            Engine.Start(firstScene);
            // One Step runs a frame of the new scene before its first screen is reported.
            Engine.Step();
            Report();
        }

        public void Execute(string line)
        {
            try
            {
                // Any exception from a command is printed and the screen is still reported, so one
                // failing command neither ends the session nor hides changes it made before
                // failing.
                Run(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
                Report();
            }
        }

        private void Run(string line)
        {
            line = line.Trim();
            // The verb is the text before the first space and the argument is the trimmed rest:
            // "click Sprite Start" gives the verb click and the argument Sprite Start, and a line
            // with no space gets an empty argument.
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                // A blank line returns before Report and prints nothing.
                case "":
                    return;
                case "click":
                    Tap(arg, "OnClick");
                    break;
                case "press":
                    Tap(arg, "OnPress");
                    break;
                case "walk":
                    Walk(arg);
                    break;
                case "key":
                    // The parse ignores case, so "key escape" and "key Escape" give the same
                    // KeyCode.
                    if (!Enum.TryParse(arg, true, out KeyCode key))
                    {
                        Console.WriteLine("no key '" + arg + "'");
                        return;
                    }
                    Input.PressKey(key);
                    Engine.Step();
                    break;
                case "wait":
                    // The invariant culture makes "0.5" parse the same whatever the machine's
                    // locale.
                    if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    {
                        Console.WriteLine("wait SECONDS");
                        return;
                    }
                    // Each pass adds one frame's time. The small margin stops float rounding from
                    // adding a frame: with a frame time of 0.1, "wait 0.3" can sum to just under
                    // 0.3 after three steps and would take a fourth step without it. A quit stops
                    // the loop early.
                    for (float t = 0; t < seconds - 0.0001f && !Ended; t += Engine.FrameTime)
                    {
                        Engine.Step();
                        // A scene change in the middle of a wait is reported at once, so the old
                        // scene's last screen and the new scene's header come out in order.
                        if (Engine.SceneName != scene)
                            Report();
                    }
                    break;
                case "show":
                    Console.WriteLine("scene " + Engine.SceneName);
                    // The screen is listed in full and Run returns before Report, so shown stays
                    // as it was and the next command still diffs against the last report.
                    foreach (string s in Screen())
                        Console.WriteLine("  " + s);
                    return;
                case "scene":
                    Console.WriteLine("scene " + Engine.SceneName);
                    return;
                case "quit":
                    // Only the flag is set here; Ended reads it.
                    quit = true;
                    return;
                default:
                    Console.WriteLine("commands: click NAME, press NAME, walk NAME, key NAME, wait SECONDS, show, scene, quit");
                    return;
            }
            // Only click, press, walk, key and a wait that parsed reach this point.
            Report();
        }

        /// <summary>NGUI's tap; "NAME #N" taps the N-th active object of that name.</summary>
        private void Tap(string name, string message)
        {
            // With "Sprite Skill #2", mark falls on " #", nth becomes 2 and the name becomes
            // Sprite Skill. If the text after " #" is not a number, TryParse sets nth to 0, the
            // whole text stays the name and Skip(-1) skips nothing.
            int nth = 1;
            int mark = name.LastIndexOf(" #");
            if (mark > 0 && int.TryParse(name.Substring(mark + 2), out nth))
                name = name.Substring(0, mark);
            // The match counts only objects active in the hierarchy, in the order Engine.Live
            // gives them.
            GameObject go = Engine.Live().Where(g => g.name == name && g.activeInHierarchy).Skip(nth - 1).FirstOrDefault();
            if (go == null)
            {
                // An object counts as hidden if any object of that name exists, active or not.
                // That includes a "#N" beyond the number of active matches.
                bool hidden = Engine.Live().Any(g => g.name == name);
                Console.WriteLine(hidden ? "'" + name + "' is hidden" : "no '" + name + "' in " + Engine.SceneName);
                return;
            }
            UIButton button = go.GetComponent<UIButton>();
            // Only an object with a UIButton can be refused as disabled; any other object gets the
            // message whatever state it is in.
            if (button != null && !button.isEnabled)
            {
                Console.WriteLine("'" + name + "' is disabled");
                return;
            }
            go.SendMessage(message, true);
            // One Step after the message lets what the handlers did take effect before Report.
            Engine.Step();
        }

        /// <summary>
        /// The character walks to the road, along it and onto a map object, at walking speed, so
        /// the triggers on the way fire; it stops where something stops it (a panel or a fight).
        /// </summary>
        private void Walk(string name)
        {
            // Only an active object with a Collider2D can be a target, and the first one by that
            // name in Engine.Live order wins.
            GameObject spot = Engine.Live().FirstOrDefault(g => g.name == name && g.activeInHierarchy && g.GetComponent<Collider2D>() != null);
            GameObject character = GameObject.Find("Character");
            if (spot == null || character == null)
            {
                Console.WriteLine("no '" + name + "' to walk to in " + Engine.SceneName);
                return;
            }
            Vector3 from = character.transform.position;
            Vector3 to = spot.transform.position;
            // The path keeps to the road at y 0. From (2, 1) to a spot at (8, 3), the character
            // goes to (2, 0), then (8, 0), then (8, 3): 1 + 6 + 3 = 10 units, which is 2.5 seconds
            // of frames at walking speed. The starting z is dropped.
            foreach (Vector3 point in new[] { new Vector3(from.x, 0, 0), new Vector3(to.x, 0, 0), to })
            {
                while (character.transform.position != point)
                {
                    // The walk stops at once when the radar lock is set. The last Step below is
                    // then skipped too.
                    if (CreativeSpore.PhysicCharBehaviour.MonsterRadarLock)
                        return;
                    // Each frame moves at most WalkSpeed times FrameTime. MoveTowards lands
                    // exactly on the point once it is that close, which ends the inner loop.
                    character.transform.position = Vector3.MoveTowards(character.transform.position, point, WalkSpeed * Engine.FrameTime);
                    Engine.Step();
                }
            }
            Engine.Step();
        }

        /// <summary>
        /// Map units per second of frame time.
        /// </summary>
        private const float WalkSpeed = 4f;

        /// <summary>The renderer's stand-in: the active panels and the text of every active label.</summary>
        public static List<string> Screen()
        {
            List<string> lines = new List<string>();
            // Lines follow the order of Engine.Live, and one object can add a panel line, a label
            // line and a toggle line.
            foreach (GameObject go in Engine.Live().Where(g => g.activeInHierarchy))
            {
                // Trim drops the trailing space of a panel with no buttons, so that panel prints
                // as "[Panel Toast]".
                if (go.GetComponent<UIPanel>() != null)
                    lines.Add(("[" + go.name + "] " + string.Join(" | ", Buttons(go.transform))).Trim());
                UILabel label = go.GetComponent<UILabel>();
                // Empty labels give no line. A line break is written as a visible \n, so each
                // label stays one line under one key.
                if (label != null && label.text.Length > 0)
                    lines.Add(go.name + ": " + label.text.Replace("\n", " \\n "));
                UIToggle toggle = go.GetComponent<UIToggle>();
                if (toggle != null)
                    lines.Add(go.name + (toggle.value ? " (on)" : " (off)"));
            }
            return lines;
        }

        /// <summary>The active objects of a panel that take a tap, outside its own sub-panels.</summary>
        private static IEnumerable<string> Buttons(Transform panel)
        {
            for (int i = 0; i < panel.childCount; i++)
            {
                GameObject child = panel.GetChild(i).gameObject;
                // The panel itself is already active, so each child only needs activeSelf. A
                // nested panel is skipped because it gets a line of its own.
                if (!child.activeSelf || child.GetComponent<UIPanel>() != null)
                    continue;
                if (Tappable(child))
                    yield return child.name;
                // The search goes depth first through plain holder objects, so buttons under a
                // holder count for the panel above it.
                foreach (string name in Buttons(child.transform))
                    yield return name;
            }
        }

        private static bool Tappable(GameObject go)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Only scripts on go itself count, not scripts on its children. A script counts if it
            // declares an instance OnClick or OnPress, public or not.
            return go.GetComponentsInChildren<MonoBehaviour>().Any(c => c.gameObject == go
                && (c.GetType().GetMethod("OnClick", flags) != null || c.GetType().GetMethod("OnPress", flags) != null));
        }

        private void Report()
        {
            // On a scene change, the old scene's last screen is diffed first, then the header
            // prints, then the new screen prints against an empty base, so every line of it shows
            // as "+".
            if (Engine.SceneName != scene)
            {
                // The last screen of a scene is shown before the next one.
                if (lastOfScene != null)
                    PrintChanges(shown, lastOfScene);
                lastOfScene = null;
                scene = Engine.SceneName;
                Console.WriteLine("scene " + scene);
                shown = new List<string>();
            }
            PrintChanges(shown, Screen());
        }

        /// <summary>Lines are keyed by their panel or object name: "+" new, "-" gone, "~" changed.</summary>
        private void PrintChanges(List<string> before, List<string> now)
        {
            // Take a before line "Label Gold: 10" and a now line "Label Gold: 25". The first loop
            // skips the old line because its key Label Gold is still present, and the second
            // prints "~ Label Gold: 25". Except also merges duplicate lines into one.
            ILookup<string, string> old = before.ToLookup(Key);
            ILookup<string, string> cur = now.ToLookup(Key);
            foreach (string s in before.Except(now).Where(s => !cur.Contains(Key(s))))
                Console.WriteLine("- " + s);
            foreach (string s in now.Except(before))
                Console.WriteLine((old.Contains(Key(s)) ? "~ " : "+ ") + s);
            shown = now;
        }

        private static string Key(string line)
        {
            // The first end found in this order sets the key: "[Panel Shop] ..." gives "[Panel
            // Shop", "Label Gold: 10" gives "Label Gold" and "GO SoundOn (on)" gives "GO SoundOn".
            // A line with none of them is its own key.
            foreach (string end in new[] { "]", ": ", " (" })
                if (line.Contains(end))
                    return line.Substring(0, line.IndexOf(end));
            return line;
        }
    }
}
