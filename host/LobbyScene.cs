/*
 * Builds the lobby scene's objects before it runs: the shared sound player, a lobby music source
 * with one blank clip per BGM tag, and a UI root whose lobby panel holds the title buttons.
 * SceneLobbyUI gets its fields pointed at panels that start hidden. Every button carries
 * SceneLobbyButtons, so a tap on any of them reaches that script under the button's own name.
 */
using UnityEngine;

namespace Host
{
    /// <summary>"Scene Lobby": the title buttons and the lobby's panels, which slide up from below.</summary>
    internal static class LobbyScene
    {
        /// <summary>
        /// One keypad button per character, ten digits then 26 letters, named "Sprite 1" through
        /// "Sprite M" in this order.
        /// </summary>
        private const string Keys = "1234567890QWERTYUIOPASDFGHJKLZXCVBNM";

        public static void Create()
        {
            Build.Sound();
            SceneLobbyAudio audio = Build.Add<SceneLobbyAudio>("Lobby Audio");
            audio.audioSrcDefault = audio.gameObject.AddComponent<AudioSource>();
            audio.lstBGM = Build.Clips<RzConst.BGM_TAG>();

            GameObject root = Build.Add<UIRoot>("UI Root").gameObject;
            GameObject lobby = Build.Panel("Panel Lobby", root);
            Build.Buttons<SceneLobbyButtons>(lobby, "Sprite Start", "Sprite Setting", "Sprite Coupon", "Sprite Story",
                "Sprite Story Prologue", "Sprite Story Epilogue", "Sprite Postbox", "Sprite Rank", "Sprite Uncurse",
                "Sprite Update Now", "Sprite Facebook", "Sprite Recall Common Save", "Sprite Recall Common Load");

            SceneLobbyUI ui = Build.Add<SceneLobbyUI>("Lobby UI");

            // The character select and coupon panels start 800 below the root's centre and carry a
            // DtMove_Bottom script; the other lobby panels sit at the centre.
            ui.panelCharSelect = Build.Panel("Panel CharSelect", root, false, -800f);
            ui.panelCharSelect.AddComponent<DtMove_Bottom_Character>();
            Build.Buttons<SceneLobbyButtons>(ui.panelCharSelect, "Sprite CatLady", "Sprite Knight", "Sprite Wizard",
                "Sprite Noble", "Sprite CharName Frame", "Sprite CharName OK", "Sprite CharOK", "Sprite CharBack");
            ui.lblCharName = Build.Label("Label CharName", ui.panelCharSelect);

            ui.panelSetting = Build.Panel("Panel Setting", root, false);
            // Each off/on pair shares a toggle group, 1 for sound, 2 for music and 3 for the
            // joystick, so NGUI keeps only one of a pair on.
            ui.togSoundOff = Toggle(ui.panelSetting, "GO SoundOff", 1);
            ui.togSoundOn = Toggle(ui.panelSetting, "GO SoundOn", 1);
            ui.togBGMOff = Toggle(ui.panelSetting, "GO BGMOff", 2);
            ui.togBGMOn = Toggle(ui.panelSetting, "GO BGMOn", 2);
            ui.togJoystickOff = Toggle(ui.panelSetting, "GO JoystickOff", 3);
            ui.togJoystickOn = Toggle(ui.panelSetting, "GO JoystickOn", 3);
            Build.Buttons<SceneLobbyButtons>(ui.panelSetting, "Sprite SettingOK");

            ui.panelRank = Build.Panel("Panel Rank", root, false);
            Build.Buttons<SceneLobbyButtons>(ui.panelRank, "Sprite Rank Close");

            ui.panelCoupon = Build.Panel("Panel Coupon", root, false, -800f);
            ui.panelCoupon.AddComponent<DtMove_Bottom_Coupon>();
            Build.Buttons<SceneLobbyButtons>(ui.panelCoupon, "Sprite Coupon Frame", "Sprite CouponCode OK", "Sprite Coupon Close");
            ui.lblCouponCode = Build.Label("Label CouponCode", ui.panelCoupon);

            ui.goKeypad = Build.Panel("Panel Keypad", root, false);
            foreach (char key in Keys)
                Build.Buttons<SceneLobbyButtons>(ui.goKeypad, "Sprite " + key);
            Build.Buttons<SceneLobbyButtons>(ui.goKeypad, "Sprite Backspace", "Sprite Enter");

            ui.panelQuit = Build.Panel("Panel Quit", root, false);
            Build.Buttons<SceneLobbyButtons>(ui.panelQuit, "Sprite QuitOK", "Sprite QuitCancel");

            ui.goToast = Build.Panel("Panel Toast", root, false);
            ui.lblToast = Build.Label("Label Toast", ui.goToast);
        }

        private static UIToggle Toggle(GameObject parent, string name, int group)
        {
            Build.Buttons<SceneLobbyButtons>(parent, name);
            // Buttons adds the new object as the parent's last child, so the last child is the one
            // just made. The toggle goes onto it beside its SceneLobbyButtons script.
            UIToggle toggle = parent.transform.GetChild(parent.transform.childCount - 1).gameObject.AddComponent<UIToggle>();
            toggle.group = group;
            return toggle;
        }
    }
}
