/*
 * Sends every click on a lobby UI element to its action by switching on the name of the GameObject
 * this script sits on. One script serves many buttons, so renaming an object in the scene changes
 * or removes its behaviour. Most branches play a button sound and then call into shared
 * singletons: player prefs for stored flags, the lobby UI for panels, toasts and coupon input, the
 * scene manager for scene changes, and the social wrapper for cloud save and leaderboards. Each
 * button object has its own component, so the tap counter is kept per object.
 */
using CreativeSpore;
using UnityEngine;

public class SceneLobbyButtons : MonoBehaviour
{
    /// <summary>
    /// Counts taps on the uncurse sprite for this instance; it is never reset, so it keeps growing
    /// with each tap.
    /// </summary>
    private int uncurseCount = 0;
    private int hiddenCount = 0;

    /// <summary>
    /// Nothing here calls OnClick directly; it is reached by message name when the object is
    /// clicked, so the method name must stay exactly as it is.
    /// </summary>
    private void OnClick()
    {
        switch (gameObject.name)
        {
            case "Sprite Uncurse":
                // The post-increment compares the old value, so only the fifth tap can pass (count
                // 4, then stored as 5). If CURSE is 0 on that tap, later taps never match 4 again,
                // and this instance cannot reset the curse.
                if (uncurseCount++ == 4 && Singleton<RzkCommon>.Instance.CURSE > 0)
                {
                    Singleton<RzkCommon>.Instance.CURSE = 0;
                    // The text arguments follow the order Korean, English, Thai, Indonesian,
                    // Chinese, as in the postbox toast below, and here only the first two are
                    // filled.
                    Singleton<SceneLobbyUI>.Instance.TogglePanelToast(
                        true,
                        "저주는 풀렸다",
                        "Broke the curse",
                        string.Empty,
                        string.Empty,
                        string.Empty,
                        2f
                        );
                }
                break;
            case "Sprite Update Now":
                Application.OpenURL(RzConst.MARKET_URL);
                break;
            case "Sprite Start":
                // Most branches play the click sound first, so it is heard before any panel or
                // scene change.
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                // The prologue flag is cleared and saved before the scene load, so the prologue
                // plays on its own only on the first start. Later starts open character select
                // instead.
                if (Singleton<RzPlayerPrefs>.Instance.IS_TO_SHOW_PROLOGUE)
                {
                    Singleton<RzPlayerPrefs>.Instance.IS_TO_SHOW_PROLOGUE = false;
                    Singleton<RzPlayerPrefs>.Instance.SavePrefs();
                    Singleton<RzSceneManager>.Instance.LoadScenePrologue();
                }
                else
                {
                    // The joystick choice made by the toggles below is copied into the static
                    // field here, when play begins, not at the moment it is toggled.
                    PhysicCharBehaviour.IsJoystick = Singleton<RzPlayerPrefs>.Instance.IS_JOYSTICK;
                    Singleton<SceneLobbyUI>.Instance.TogglePanelCharSelect(true);
                }
                break;
            case "GO SoundOff":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                // Turning effects on or off only stores the flag, and unlike the music toggles
                // nothing is applied again right away.
                Singleton<RzPlayerPrefs>.Instance.IS_SFX_ON = false;
                break;
            case "GO SoundOn":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<RzPlayerPrefs>.Instance.IS_SFX_ON = true;
                break;
            case "GO BGMOff":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                // The flag must be written before CheckSoundOnOff, which reads it to choose
                // between starting and stopping the lobby music.
                Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON = false;
                Singleton<SceneLobbyAudio>.Instance.CheckSoundOnOff();
                break;
            case "GO BGMOn":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON = true;
                Singleton<SceneLobbyAudio>.Instance.CheckSoundOnOff();
                break;
            case "GO JoystickOff":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<RzPlayerPrefs>.Instance.IS_JOYSTICK = false;
                break;
            case "GO JoystickOn":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<RzPlayerPrefs>.Instance.IS_JOYSTICK = true;
                break;
            case "Sprite SettingOK":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<SceneLobbyUI>.Instance.TogglePanelSetting(false);
                break;
            case "Sprite Recall Common Save":
                // In both cloud branches, sign-in is requested before the save or load call that
                // follows it.
                RzSocial.SignIn();
                Singleton<RzkCommon>.Instance.SaveToCloud();
                break;
            case "Sprite Recall Common Load":
                RzSocial.SignIn();
                RzSocial.LoadFromCloud(0);
                break;
            case "Sprite Facebook":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Application.OpenURL("https://community.example/groups/game-lobby");
                break;
            case "Sprite Rank":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                RzSocial.ShowLeaderBoard("empty");
                break;
            case "Sprite Rank Close":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<SceneLobbyUI>.Instance.TogglePanelRank(false);
                break;
            case "Sprite Coupon":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                // isCouponCode is set before the coupon panel opens.
                Singleton<SceneLobbyUI>.Instance.isCouponCode = true;
                Singleton<SceneLobbyUI>.Instance.TogglePanelCoupon(true);
                break;
            case "Sprite Coupon Close":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<SceneLobbyUI>.Instance.TogglePanelCouponDO();
                break;
            case "Sprite Setting":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<SceneLobbyUI>.Instance.TogglePanelSetting(true);
                break;
            case "Sprite Story":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                // Unlike Start, the story button loads the prologue without touching
                // IS_TO_SHOW_PROLOGUE, so the first-start flag stays as it was.
                Singleton<RzSceneManager>.Instance.LoadScenePrologue();
                break;
            case "Sprite Postbox":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
                Singleton<SceneLobbyUI>.Instance.TogglePanelToast(
                    true,
                    "비어있습니다",
                    "It is empty",
                    "ว่างเปล่า",
                    "Ini kosong",
                    "它是空的",
                    2f
                );
                break;
            case "Sprite Story Prologue":
                Singleton<RzSceneManager>.Instance.LoadScenePrologue();
                break;
            case "Sprite Story Epilogue":
                break;
            case "Sprite CharOK":
                // Character 3 is gated. It starts stage 0 only when ANY_JOB equals 7, and
                // otherwise shows the locked toast and stays in the lobby, while every other
                // character starts stage 0 at once. For example, ANY_JOB 5 with character 3 gives
                // the toast and no load.
                if (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_IDX == 3)
                {
                    if (Singleton<RzkCommon>.Instance.ANY_JOB == 7)
                    {
                        Singleton<RzSceneManager>.Instance.LoadSceneStage(0);
                    }
                    else
                    {
                        Singleton<SceneLobbyUI>.Instance.TogglePanelToast(
                        true,
                        "[알비노 백작] 플레이 조건 미달",
                        "You are not allowed to play King Albino",
                        "ตัวละครนี้ถูกล็อก",
                        "Karakter ini terkunci",
                        "此字符被鎖定",
                        3f
                    );
                    }
                }
                else
                {
                    Singleton<RzSceneManager>.Instance.LoadSceneStage(0);
                }
                break;
            case "Sprite CharBack":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_LIGHT);
                Singleton<SceneLobbyUI>.Instance.TogglePanelCharacterDO();
                break;
            case "Sprite CharName Frame":
                // The name frame and the coupon frame both open the same on-screen keyboard
                // through ShowTouchScreenKeyboard.
                Singleton<SceneLobbyUI>.Instance.ShowTouchScreenKeyboard();
                break;
            case "Sprite CharName OK":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODWINDOW);
                Singleton<SceneLobbyUI>.Instance.DoCharNameOK();
                break;
            case "Sprite Coupon Frame":
                Singleton<SceneLobbyUI>.Instance.ShowTouchScreenKeyboard();
                break;
            case "Sprite CouponCode OK":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.DOTWEEN_WOODWINDOW);
                Singleton<SceneLobbyUI>.Instance.CouponEnter();
                break;
            case "Sprite CatLady":
                // The three ungated characters pass indices 0 to 2 straight to CharacterSelect
                // with the equip sound.
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.EQUIP_GENERAL);
                Singleton<SceneLobbyUI>.Instance.CharacterSelect(0);
                break;
            case "Sprite Knight":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.EQUIP_GENERAL);
                Singleton<SceneLobbyUI>.Instance.CharacterSelect(1);
                break;
            case "Sprite Wizard":
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.EQUIP_GENERAL);
                Singleton<SceneLobbyUI>.Instance.CharacterSelect(2);
                break;
            case "Sprite Noble":
                // Picking the noble only warns. The toast shows when ANY_JOB is not 7, but the
                // sound and CharacterSelect(3) still run, and the actual block happens at CharOK,
                // which checks the same number 3.
                if (Singleton<RzkCommon>.Instance.ANY_JOB != 7)
                {
                    Singleton<SceneLobbyUI>.Instance.TogglePanelToast(
                        true,
                        "[알비노 백작] 플레이 조건 미달",
                        "You are not allowed to play King Albino",
                        "ตัวละครนี้ถูกล็อก",
                        "Karakter ini terkunci",
                        "此字符被鎖定",
                        3f
                    );
                }
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.EQUIP_GENERAL);
                Singleton<SceneLobbyUI>.Instance.CharacterSelect(3);
                break;
            case "Sprite QuitOK":
                // Application.Quit has no effect in the Unity editor, only in a built player.
                Application.Quit();
                break;
            case "Sprite QuitCancel":
                Singleton<SceneLobbyUI>.Instance.TogglePanelQuit(false);
                break;
            // Each key sprite sends its own character to the coupon input: digits first, then
            // letters in keyboard row order.
            case "Sprite 1":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("1");
                break;
            case "Sprite 2":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("2");
                break;
            case "Sprite 3":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("3");
                break;
            case "Sprite 4":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("4");
                break;
            case "Sprite 5":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("5");
                break;
            case "Sprite 6":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("6");
                break;
            case "Sprite 7":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("7");
                break;
            case "Sprite 8":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("8");
                break;
            case "Sprite 9":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("9");
                break;
            case "Sprite 0":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("0");
                break;
            case "Sprite Q":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("Q");
                break;
            case "Sprite W":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("W");
                break;
            case "Sprite E":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("E");
                break;
            case "Sprite R":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("R");
                break;
            case "Sprite T":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("T");
                break;
            case "Sprite Y":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("Y");
                break;
            case "Sprite U":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("U");
                break;
            case "Sprite I":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("I");
                break;
            case "Sprite O":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("O");
                break;
            case "Sprite P":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("P");
                break;
            case "Sprite A":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("A");
                break;
            case "Sprite S":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("S");
                break;
            case "Sprite D":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("D");
                break;
            case "Sprite F":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("F");
                break;
            case "Sprite G":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("G");
                break;
            case "Sprite H":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("H");
                break;
            case "Sprite J":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("J");
                break;
            case "Sprite K":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("K");
                break;
            case "Sprite L":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("L");
                break;
            case "Sprite Z":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("Z");
                break;
            case "Sprite X":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("X");
                break;
            case "Sprite C":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("C");
                break;
            case "Sprite V":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("V");
                break;
            case "Sprite B":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("B");
                break;
            case "Sprite N":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("N");
                break;
            case "Sprite M":
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput("M");
                break;
            case "Sprite Backspace":
                // Backspace passes an empty string with the second argument set to true in place
                // of a character.
                Singleton<SceneLobbyUI>.Instance.CouponKeyInput(string.Empty, true);
                break;
            case "Sprite Enter":
                // Enter calls the same CouponEnter as the CouponCode OK button, but without that
                // button's sound.
                Singleton<SceneLobbyUI>.Instance.CouponEnter();
                break;
        }
    }
}
