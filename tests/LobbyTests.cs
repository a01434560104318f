/*
 * Checks the lobby and character select: a second launch, the prologue, settings, saving the slot
 * and the loading screen, the Noble lock, coupons, toasts, the curse, cloud save and load, links
 * and the quit prompt. AtCharacterSelect takes a new player through Start, the prologue's 10 s and
 * Start again. Restart launches a new host on the same data folder, so tests use it to see what a
 * later launch finds. Several tests type with the on-screen letter sprites, one click per
 * character.
 */
using System.IO;
using CreativeSpore;
using GameServices;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class LobbyTests
    {
        // Past the prologue, into character select.
        private static Play AtCharacterSelect()
        {
            Play p = new Play();
            p.Do("click Sprite Start", "wait 10.1", "click Sprite Start", "wait 1");
            return p;
        }

        [Fact]
        public void Start_OpensLobby_AndASecondStartKeepsSettingsAndSlot()
        {
            Play p = AtCharacterSelect();
            // A second launch goes straight to the lobby.
            Assert.Contains("[Panel Lobby] Sprite Start", p.Restart());
            // Turns music off, then creates a Wizard named ZO; after the next launch both the
            // setting and the slot are kept, and the prologue is no longer pending.
            p.Do("click Sprite Setting", "click GO BGMOff", "click Sprite SettingOK", "click Sprite Start",
                "click Sprite Wizard", "click Sprite CharName Frame", "click Sprite Z", "click Sprite O", "click Sprite CharName OK");

            p.Restart();

            Assert.False(Singleton<RzPlayerPrefs>.Instance.IS_BGM_ON);
            Assert.False(Singleton<RzPlayerPrefs>.Instance.IS_TO_SHOW_PROLOGUE);
            Assert.Equal(3, Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT);
            Assert.Equal("ZO", Slot.NAME);
        }

        [Fact]
        public void Save_FromAnotherDevice_LoadsAsNoData()
        {
            Play p = AtCharacterSelect();
            p.Do("click Sprite CharName Frame", "click Sprite Q", "click Sprite CharName OK");
            string device = SystemInfo.deviceUniqueIdentifier;
            // The device id is changed before the launch so the save belongs to another device,
            // and put back in finally so later tests see the earlier id.
            SystemInfo.deviceUniqueIdentifier = "another-device";
            try
            {
                p.Restart();
                // A save from another device loads as no data, leaving the name empty.
                Assert.Equal("", Slot.NAME);
            }
            finally
            {
                SystemInfo.deviceUniqueIdentifier = device;
            }
        }

        [Fact]
        public void Start_ShowsThePrologueOnce_ThenCharacterSelect()
        {
            Play p = new Play();
            Assert.Contains("scene Scene Prologue", p.Do("click Sprite Start"));
            // The prologue ends within 10.1 s and returns to the lobby; the next Start goes to
            // character select without it.
            Assert.Contains("scene Scene Lobby", p.Do("wait 10.1"));
            string select = p.Do("click Sprite Start");
            Assert.DoesNotContain("Prologue", select);
            Assert.Contains("[Panel CharSelect]", select);
        }

        [Fact]
        public void StoryButton_PlaysThePrologue_AndReturns()
        {
            Play p = new Play();
            Assert.Contains("scene Scene Prologue", p.Do("click Sprite Story"));
            Assert.Contains("scene Scene Lobby", p.Do("wait 10.1"));
        }

        [Fact]
        public void CharacterOK_SavesTheSlot_AndLoadsTheTownThroughTheLoadingScreen()
        {
            Play p = AtCharacterSelect();
            p.Do("click Sprite Knight");
            // CharOK goes through the loading scene, which reports 100.0% before the town scene
            // appears and writes the slot's file in the data folder.
            Assert.Contains("scene Scene Loading", p.Do("click Sprite CharOK"));
            string loading = p.Do("wait 1");

            Assert.Contains("Label Loading: Data Loading 100.0%", loading);
            Assert.True(loading.IndexOf("100.0%") < loading.IndexOf("scene Scene Stage Town"));
            Assert.True(File.Exists(Path.Combine(p.DataDir, "TH3D4RK_SLOT_2")));
            Assert.Equal(0, Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX);
        }

        [Fact]
        public void Noble_IsLockedUntilAnyJobIsAwakened()
        {
            Play p = AtCharacterSelect();
            Assert.Contains("You are not allowed to play King Albino", p.Do("click Sprite Noble"));
            // While Noble is locked, CharOK loads no scene; with ANY_JOB at 7, as awakening leaves
            // it, the same clicks load the game.
            Assert.DoesNotContain("scene", p.Do("click Sprite CharOK"));

            Common.ANY_JOB = 7;
            Assert.Contains("scene Scene Loading", p.Do("click Sprite Noble", "click Sprite CharOK"));
        }

        [Fact]
        public void Settings_ChangeSoundMusicAndJoystick_AndTheLobbyMusicFollows()
        {
            Play p = new Play();
            AudioSource music = Play.Find<SceneLobbyAudio>("Lobby Audio").audioSrcDefault;
            Assert.True(music.isPlaying);

            p.Do("click Sprite Setting", "click GO BGMOff");
            Assert.False(music.isPlaying);
            p.Do("click GO BGMOn");
            Assert.True(music.isPlaying);

            // After SoundOff is clicked the toggle prints as on; the SFX source is stopped by
            // hand, so it plays after OK only if the OK click still made a sound.
            string off = p.Do("click GO SoundOff", "click GO JoystickOn");
            Assert.Contains("~ GO SoundOff (on)", off);
            AudioSource sfx = Play.Find<ScenePlaySFX>("SFX").audioSrcSFX;
            sfx.Stop();
            p.Do("click Sprite SettingOK");
            Assert.False(sfx.isPlaying);

            // The joystick and SFX settings still hold once character select is reached.
            p.Do("click Sprite Start", "wait 10.1", "click Sprite Start");
            Assert.True(PhysicCharBehaviour.IsJoystick);
            Assert.False(Singleton<RzPlayerPrefs>.Instance.IS_SFX_ON);
        }

        [Fact]
        public void Coupon_IsSentOnEnter_AndEmptyOrUnknownCodesAreRefused()
        {
            Play p = new Play();
            p.Do("click Sprite Coupon", "wait 1", "click Sprite Coupon Frame");
            // An empty code gets its own message, and an unknown one is called invalid.
            Assert.Contains("Enter a coupon code", p.Do("click Sprite Enter"));

            Assert.Contains("Invalid coupon", p.Do("click Sprite Coupon Frame", "click Sprite X", "click Sprite Enter"));

            CouponService.AddCode("GIFT7", 2, 50);
            int rubies = Common.GEMSTONE;
            // Typing GIF1, Backspace, T and 7 leaves GIFT7, so Backspace removes the last
            // character; the code registered above then adds 50 rubies.
            string typed = p.Do("click Sprite Coupon Frame", "click Sprite G", "click Sprite I", "click Sprite F", "click Sprite 1",
                "click Sprite Backspace", "click Sprite T", "click Sprite 7");
            Assert.Contains("Label CouponCode: GIFT7", typed);
            Assert.Contains("Coupon accepted", p.Do("click Sprite Enter"));
            Assert.Equal(rubies + 50, Common.GEMSTONE);

            Assert.Contains("- [Panel Coupon]", p.Do("click Sprite Coupon Close", "wait 1"));
        }

        [Fact]
        public void Postbox_ShowsAToastThatHidesItself()
        {
            Play p = new Play(SystemLanguage.Indonesian);
            // With the language set to Indonesian the toast is in that language, and it hides
            // itself within 2.1 s.
            Assert.Contains("+ Label Toast: Ini kosong", p.Do("click Sprite Postbox"));
            Assert.Contains("- Label Toast: Ini kosong", p.Do("wait 2.1"));
        }

        [Fact]
        public void Uncurse_ClearsTheCurseOnTheFifthTapOnly()
        {
            Play p = new Play();
            Common.CURSE = 2;
            // Four taps leave the curse at 2; the fifth clears it to 0.
            p.Do("click Sprite Uncurse", "click Sprite Uncurse", "click Sprite Uncurse", "click Sprite Uncurse");
            Assert.Equal(2, Common.CURSE);
            Assert.Contains("Broke the curse", p.Do("click Sprite Uncurse"));
            Assert.Equal(0, Common.CURSE);
        }

        [Fact]
        public void CloudSave_ThenLoadOnAFreshDevice_BringsTheDataAndTheSlotsCharacterBack()
        {
            Play p = AtCharacterSelect();
            p.Do("click Sprite Knight", "click Sprite CharName Frame", "click Sprite K", "click Sprite CharName OK");
            p.Restart();
            Common.GEMSTONE = 11;
            // The cloud save is a file under the data folder's cloud directory; copying only that
            // file into a new folder gives a device with no local slots.
            Assert.Contains("saved", p.Do("click Sprite Recall Common Save"));

            string fresh = Path.Combine(Path.GetTempPath(), "game-test-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(fresh, "cloud"));
            File.Copy(Path.Combine(p.DataDir, "cloud", "TH3D4RK_CLOUD_0"), Path.Combine(fresh, "cloud", "TH3D4RK_CLOUD_0"));
            Play device = new Play(dataDir: fresh);
            // Loading restores the rubies and, at character select, the Knight named K with stat
            // type 0.
            device.Do("click Sprite Recall Common Load");
            Assert.Equal(11, Common.GEMSTONE);
            Assert.Contains("Label CharName: K", device.Do("click Sprite Start", "wait 10.1", "click Sprite Start"));
            Assert.Equal(0, Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE);
        }

        [Fact]
        public void LinksAndRank_OpenTheirAddressesAndTheLeaderboard()
        {
            Play p = new Play();
            // Each link is printed as an open url line, and Rank asks the game service for its
            // leaderboard.
            Assert.Contains("[open url] " + RzConst.MARKET_URL, p.Do("click Sprite Update Now"));
            Assert.Contains("[open url] https://community.example/", p.Do("click Sprite Facebook"));
            Assert.Contains("[game service] leaderboard empty", p.Do("click Sprite Rank"));
        }

        [Fact]
        public void BackKey_AsksBeforeQuitting()
        {
            Play p = new Play();
            // The back key opens a quit panel; cancel closes it, and OK ends the host.
            Assert.Contains("+ [Panel Quit]", p.Do("key Escape"));
            Assert.Contains("- [Panel Quit]", p.Do("click Sprite QuitCancel"));
            p.Do("key Escape", "click Sprite QuitOK");
            Assert.True(p.Ended);
        }
    }
}
