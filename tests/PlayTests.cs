/*
 * Drives the whole game through a Play session. Each test starts it in a language, in the town or
 * in the first stage, sends text commands such as click, press, walk, wait and show through Do,
 * and asserts on the transcript string that Do returns. The tests read "+ [name]" as something
 * appearing, "- [name]" as it leaving and "~" as a change. They also inspect game state directly
 * through Slot, Common, the player prefs and scene objects. Several tests write to that static
 * state between commands to set up a case quickly, so commands and assignments must stay in the
 * order shown.
 */
using System.IO;
using CreativeSpore;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class PlayTests
    {
        [Fact]
        public void Town_ShowsTheHudCountersAndLabelsInTheDeviceLanguage()
        {
            Play p = new Play(SystemLanguage.Thai);
            p.Do("click Sprite Start", "wait 10.1", "click Sprite Start");
            // A fresh character enters the town with 0 gold, 0 rubies and 130 of 130 HP, and the
            // tutorial NPC panel is already in the transcript.
            string town = p.Do("click Sprite CharOK", "wait 1");

            Assert.Contains("scene Scene Stage Town", town);
            Assert.Contains("lblGold: 0", town);
            Assert.Contains("lblRuby: 0", town);
            Assert.Contains("lblCharHP: 130 / 130", town);
            Assert.Contains("lblInventory: ช่องเก็บของ", town);
            Assert.Contains("[panelNPCTutorial]", town);
            // A simplified-Chinese device gets the Chinese labels too.
            Assert.Contains("lblGuide: 指南", Play.InTown(SystemLanguage.ChineseSimplified).Do("show"));
        }

        [Theory]
        [InlineData("NPC Exchange", "panelNPCExchange", "Sprite NPC Exchange Cancel")]
        [InlineData("NPC Weapon", "panelNPCWeapon", "Sprite NPC Weapon OK")]
        public void WalkingOntoAnNpc_OpensItsPanel_AndItsCloseButtonSlidesItOut(string npc, string panel, string close)
        {
            Play p = Play.InTown();
            string open = p.Do("walk " + npc, "wait 1");
            Assert.Contains("+ [" + panel + "]", open);
            Assert.Contains("+ [Panel Shadow]", open);
            // Opening an NPC panel sets the static monster-radar lock, and closing it through the
            // panel's own button clears it again. Both cases of the theory check the same pair of
            // transitions, with the shadow panel appearing and leaving alongside.
            Assert.True(PhysicCharBehaviour.MonsterRadarLock);

            string closed = p.Do("click " + close, "wait 1");
            Assert.Contains("- [" + panel + "]", closed);
            Assert.Contains("- [Panel Shadow]", closed);
            Assert.False(PhysicCharBehaviour.MonsterRadarLock);
        }

        [Fact]
        public void TheGuideAndTheSpecialMasks_OpenFromTheHud_AndClose()
        {
            Play p = Play.InTown();
            Assert.Contains("+ [panelGuide]", p.Do("press Sprite Guide", "wait 1"));
            Assert.Contains("- [panelGuide]", p.Do("click Sprite Guide Close", "wait 1"));
            // Index 2 of the special-mask counts is shown on the label numbered 3, so setting it
            // to 4 must read "lblSpecialMaskCount 3: 4".
            Common.SPECIALMASK[2] = 4;
            Assert.Contains("lblSpecialMaskCount 3: 4", p.Do("press Sprite SpecialMask", "wait 1"));
            Assert.Contains("- [panelSpecialMask]", p.Do("click Sprite SpecialMask OK", "wait 1"));
        }

        [Fact]
        public void HideAndShow_TheHudButtons_AndTheChoiceIsKept()
        {
            Play p = Play.InTown();
            Assert.Contains("~ [Panel HUD] Sprite Show", p.Do("click Sprite Hide"));
            // Hiding swaps the HUD's Hide sprite for Show. Finding Sprite Show after entering
            // stage 1 through the world map proves the hidden choice survives the scene change,
            // and clicking it brings the skill frame back.
            p.Do("walk NPC WorldMap", "wait 1", "click Sprite Stage Prog 1", "click Sprite Difficulty Yes", "wait 1");
            Assert.Contains("[Panel HUD] Sprite Show", p.Do("show"));
            Assert.Contains("~ [Panel HUD] Sprite Skill Frame", p.Do("click Sprite Show"));
        }

        [Fact]
        public void WalkingIntoAZone_ShowsTheWarning_AndLeavingItClearsIt()
        {
            Play p = Play.InStage1();
            Assert.Contains("+ lblWarning: WARNING", p.Do("walk ZONE 1"));
            // Entering ZONE 1 sets Slot.ZoneLv to 1. Stepping onto Boss 1 takes the warning down
            // and leaves the saved zone level at 0.
            Assert.Equal(1, Slot.ZoneLv);
            Assert.Contains("- lblWarning: WARNING", p.Do("walk Boss 1"));
            Assert.Equal(0, Singleton<RzPlayerPrefs>.Instance.CURRENT_ZONE_LEVEL);
        }

        [Fact]
        public void BackInTheTownFromAZone_NoMonsterComes_AndTheTutorialNpcSaysTheTownsHint()
        {
            Play p = Play.InStage1();
            // Quitting back to the town from inside ZONE 2 must reset the zone level to 0, so no
            // battle panel opens on the walk to the storage NPC.
            p.Do("walk ZONE 2", "press Sprite Quit", "click Sprite BackToTown", "wait 1");
            string storage = p.Do("walk NPC Storage", "wait 1");
            Assert.Contains("+ [panelInvenCommon]", storage);
            Assert.DoesNotContain("[panelBattle]", storage);
            Assert.Equal(0, Slot.ZoneLv);
            Assert.Contains("lblNPCTutorialNote: Welcome to the town!",
                p.Do("click Sprite Inventory Close", "wait 1", "walk NPC Tutorial", "wait 1"));
        }

        [Fact]
        public void TheFirstHintOfAStage_HoldsTheCharacter_UntilItsOK()
        {
            Play p = Play.InTown();
            p.Do("walk NPC WorldMap", "wait 1", "click Sprite Stage Prog 1", "click Sprite Difficulty Yes", "wait 1");
            Vector3 start = GameObject.Find("Character").transform.position;
            // While the stage's first hint is open, three seconds of walking toward ZONE 5 must
            // neither start a battle nor move the character. Only after its OK does walking into
            // ZONE 1 raise the warning.
            Assert.DoesNotContain("[panelBattle]", p.Do("walk ZONE 5", "wait 3"));
            Assert.Equal(start, GameObject.Find("Character").transform.position);
            Assert.Contains("+ lblWarning: WARNING", p.Do("click Sprite NPC Tutorial OK", "wait 1", "walk ZONE 1"));
        }

        [Fact]
        public void TheCrystal_LeadsToTheHiddenStage()
        {
            Play p = Play.InStage1();
            // The crystal is instantiated at run time, hence the Clone suffix, so the test waits
            // for it to exist before walking onto it.
            p.WaitFor("Crystal(Clone)");
            Assert.Contains("scene Scene Stage 7", p.Do("walk Crystal(Clone)", "wait 1"));
        }

        [Fact]
        public void TheDarksDungeon_SpawnsTheRedChest_OfTenRubies()
        {
            Play p = Play.InTown();
            // The first dungeon slot is opened and one unit of material 6 is granted before
            // talking to the NPC.
            Common.THEDARK_OPEN[0] = true;
            Common.Material[6] = 1;
            p.Do("walk NPC The Dark", "wait 1", "click Sprite TheDark Frame 1", "click Sprite NPC TheDark OK", "wait 1");
            p.WaitFor("BoxRed(Clone)");
            p.Do("walk BoxRed(Clone)");
            Assert.Equal(10, Common.GEMSTONE);

            // Its red dragon, at the first tier, counts for the red dragon's hunter.
            p.Do("walk Boss 6");
            // The huge defence and attack values let the fight at Boss 6 end within the
            // eight-second wait. The kill must raise quest counter 12 to 1.
            Slot.DEF_FINAL = 1000000000;
            Slot.ATK_FINAL = 100000000;
            p.Do("wait 8");
            Assert.Equal(1, Common.QUEST_VALUE[12]);
        }

        [Fact]
        public void AGate_LoadsItsStageThroughTheLoadingScreen()
        {
            Play p = Play.InTown();
            // Below level 100, AREA 5 answers with its requirement. At level 100 it opens the
            // act-2 difficulty panel but still refuses difficulty 2, while difficulty 1 goes
            // through the loading scene into stage 10 with a monster HP multiplier of 1.
            Assert.Contains("Lv.100 is required", p.Do("walk AREA 5"));

            Slot.LV = 100;
            Assert.Contains("+ [panelAct2Diff]", p.Do("walk GATE TEMP", "walk AREA 5"));
            Assert.Contains("Your LV is not allowed to go any further", p.Do("click Sprite Act2 Diff 2"));
            string act2 = p.Do("click Sprite Act2 Diff 1", "wait 1");
            Assert.Contains("scene Scene Loading", act2);
            Assert.Contains("scene Scene Stage 10", act2);
            Assert.Equal(1f, Slot.DIFF_STAT_MOB_HP);
            // Leaving stage 10 through GATE 45 passes the loading scene again and records 10 as
            // the previous stage index.
            string gate = p.Do("click Sprite NPC Tutorial OK", "wait 1", "walk GATE 45", "wait 1");
            Assert.Contains("scene Scene Loading", gate);
            Assert.Contains("scene Scene Stage 45", gate);
            Assert.Equal(10, Singleton<RzPlayerPrefs>.Instance.PREV_STAGE_IDX);
        }

        [Fact]
        public void TheMaze_FromLv50_PaysItsFakeExitAndItsReward_AndItsExitLeadsToTheTown()
        {
            Play p = Play.InTown();
                        // Below level 50 the maze NPC refuses; at level 50 it loads stage 9.
                        Assert.Contains("Lv.50 is required", p.Do("walk NPC Maze"));
            Slot.LV = 50;
            Assert.Contains("scene Scene Stage 9", p.Do("walk GATE TEMP", "walk NPC Maze", "wait 1"));

            p.Do("walk Maze Exit Fake");
            // The fake exit pays one or two units spread over materials 3 and 4, so only their sum
            // is checked, within 1 to 2.
            Assert.InRange(Common.Material[3] + Common.Material[4], 1, 2);
            p.Do("walk Maze Reward");
            // The maze reward gives 100 gems, 3 of gear ticket 5 and one step of quest counter 6,
            // and the real exit returns to the town.
            Assert.Equal(100, Common.GEMSTONE);
            Assert.Equal(3, Common.GEAR_TICKET[5]);
            Assert.Equal(1, Common.QUEST_VALUE[6]);
            Assert.Contains("scene Scene Stage Town", p.Do("walk Maze Exit", "wait 1"));
        }

        [Fact]
        public void TheLastBossFalls_IntoTheEnding_ThatReturnsToTheLobby()
        {
            Play p = Play.InTown();
            Slot.LV = 100;
            // Level 100 with act-2 difficulty 1 leads through stage 10 and GATE 65 to Boss 12.
            // With near-unbounded stats the kill reaches the ending scene within eight seconds,
            // and the ending hands over to the lobby within eleven more.
            p.Do("walk AREA 5", "wait 1", "click Sprite Act2 Diff 1", "wait 1", "click Sprite NPC Tutorial OK", "wait 1", "walk GATE 65", "wait 1");
            p.Do("walk Boss 12");
            Slot.DEF_FINAL = 1000000000;
            Slot.ATK_FINAL = 1000000000;
            Assert.Contains("scene Scene Ending", p.Do("wait 8"));
            Assert.Contains("scene Scene Lobby", p.Do("wait 11"));
        }

        [Fact]
        public void QuitThenBackOK_ReturnsToTheLobby_WithTheSlotSaved()
        {
            Play p = Play.InTown();
            // Level 7 is set just before quitting. Reading 7 back after Restart and Start shows
            // that the BackOK path wrote the slot, and the slot file must exist in the session's
            // data folder.
            Slot.LV = 7;
            p.Do("press Sprite Quit");
            Assert.Contains("scene Scene Lobby", p.Do("click Sprite BackOK"));

            p.Restart();
            p.Do("click Sprite Start");
            Assert.Equal(7, Slot.LV);
            Assert.True(File.Exists(Path.Combine(p.DataDir, "TH3D4RK_SLOT_1")));
        }
    }
}
