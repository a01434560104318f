/*
 * Maps each scene name the scripts load to a builder: RegisterAll hands Engine each name with a
 * method that assembles that scene's objects. Story and Loading build the story and loading scenes
 * by hand, and PlayScene.Create takes a stage number, with 0 for the town.
 */
using System.Linq;
using UnityEngine;

namespace Host
{
    /// <summary>A builder for every scene name that the scripts load.</summary>
    internal static class Scenes
    {
        /// <summary>
        /// Stages 1 to 10 come first, then 24 listed ones, for 34 numbers in all; each becomes a
        /// scene named "Scene Stage " plus the number, e.g. "Scene Stage 35".
        /// </summary>
        internal static readonly int[] Stages = Enumerable.Range(1, 10)
            .Concat(new[] { 35, 36, 37, 38, 39, 45, 46, 47, 48, 49, 55, 56, 58, 59, 65, 67, 68, 69, 75, 76, 77, 78, 79, 80 })
            .ToArray();

        public static void RegisterAll()
        {
            Engine.Register("Scene Lobby", LobbyScene.Create);
            Engine.Register("Scene Prologue", () => Story("Prologue"));
            Engine.Register("Scene Ending", () => Story("Ending"));
            Engine.Register("Scene Loading", Loading);
            Engine.Register("Scene Stage Town", () => PlayScene.Create(0));
            // C# makes the foreach variable fresh on each pass, so each lambda keeps its own stage
            // rather than the last one.
            foreach (int stage in Stages)
                Engine.Register("Scene Stage " + stage, () => PlayScene.Create(stage));
        }

        private static void Story(string name)
        {
            Build.Sound();
            GameObject root = Build.Add<UIRoot>("UI Root").gameObject;
            Build.Panel("Panel " + name, root).AddComponent<SceneStory>();
            Build.Add<CameraMove>("Main Camera");
        }

        private static void Loading()
        {
            GameObject root = Build.Add<UIRoot>("UI Root").gameObject;
            GameObject panel = Build.Panel("Panel Loading", root);
            LoadingManager lm = panel.AddComponent<LoadingManager>();
            lm.sprTitleLogo = Build.Sprite("Sprite TitleLogo", panel);
            lm.sprLoading = Build.Sprite("Sprite Loading", panel);
            lm.lblLoading = Build.Label("Label Loading", panel);
            lm.lblLoadingTips = Build.Label("Label LoadingTips", panel);
            lm.lblLoadingRemove = Build.Label("Label LoadingRemove", panel);
        }
    }
}
