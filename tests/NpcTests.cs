/*
 * Exercises the town's NPCs and quests with a new character: the Artisan, the potion seller, the
 * Assassin and the three devils, the Hunter and The Dark, skills, quest rewards, research,
 * synthesis and the world map. Each test walks to an NPC, waits a second for its panel and clicks
 * its sprites. It checks the refusals printed while gold, level or materials fall short, then sets
 * the needed fields on Slot or Common directly and checks the payment and the result.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class NpcTests
    {
        [Fact]
        public void TheArtisan_RaisesTheSalvageLevel_AndRefusesWithoutGoldOrAtTheTop()
        {
            Play p = Play.InTown();
            Assert.Contains("Not enough GOLD", p.Do("walk NPC Artisan", "wait 1", "click Sprite NPC Artisan Upgrade"));
            // Exactly one upgrade's gold, so afterwards gold is 0 and the level reads 1 of 5; at 5
            // the upgrade is refused.
            Common.GOLD = Balance.GetGold_ArtisanUpgrade();
            Assert.Contains("~ lblNPCArtisanInfo: Lv.1 / 5", p.Do("click Sprite NPC Artisan Upgrade"));
            Assert.Equal(0, Common.GOLD);
            Common.ARTISAN_LV = 5;
            Assert.Contains("Already upgraded to Max", p.Do("click Sprite NPC Artisan Upgrade"));
        }

        [Fact]
        public void ThePotionSeller_SellsWhileThereIsRoom_AndRaisesTheMax()
        {
            Play p = Play.InTown();
            Common.GOLD = 100000;
            // A new character's potions start full, so buying is refused; Max raises the cap to 3,
            // leaving room for one more.
            Assert.Contains("Your potions are full", p.Do("walk NPC Potion", "wait 1", "click Sprite NPC Potion Purchase"));
            p.Do("click Sprite NPC Potion Max");
            Assert.Equal(3, Common.POTION_MAX);
            Assert.Contains("~ lblNPCPotionAmount: 3/3", p.Do("click Sprite NPC Potion Purchase"));
            Assert.Equal(100000 - 780 - Balance.GetGold_Potion(), Common.GOLD);
        }

        [Fact]
        public void TheAssassin_SendsALevel99ToTheDevils_AndBeatingAllThreeAwakens()
        {
            Play p = Play.InTown();
            // Entry needs Lv.99; at 99 with 1000000 gold, it takes all of it and loads stage 8.
            Assert.Contains("Lv.99 is required", p.Do("walk NPC Assassin", "wait 1", "click Sprite NPC Assassin Enter Gold"));
            Slot.LV = 99;
            Common.GOLD = 1000000;
            Assert.Contains("scene Scene Stage 8", p.Do("click Sprite NPC Assassin Enter Gold", "wait 1"));
            Assert.Equal(0, Common.GOLD);

            string word = "";
            // Each devil is fought with huge DEF and full HP, and ATK is raised once the fight has
            // started so it ends within 8 s; CAT_JOB stays 0 until the third devil falls.
            foreach (string devil in new[] { "Boss 8", "Boss 9", "Boss 10" })
            {
                Assert.Equal(0, Slot.CAT_JOB);
                Slot.DEF_FINAL = 1000000000;
                Slot.HP = Slot.HPMAX_FINAL;
                p.Do("walk " + devil);
                Slot.ATK_FINAL = 100000000;
                word = p.Do("wait 8", "click Sprite BattleResult OK", "wait 1");
            }
            // Only the last result is checked: after Boss 10 the message tells of the awakening,
            // and CAT_JOB, QUEST_VALUE[11] and ANY_JOB are set.
            Assert.Contains("you'll be awaken", word);
            Assert.Equal(1, Slot.CAT_JOB);
            Assert.Equal(1, Common.QUEST_VALUE[11]);
            Assert.Equal(7, Common.ANY_JOB);
        }

        [Fact]
        public void TheHunter_RewardsTheFiveBosses_AndTheDarkThenLetsTheSoulstoneIn()
        {
            Play p = Play.InTown();
            // Before the five bosses are hunted, the Hunter only asks for them and The Dark's
            // first frame is not open.
            Assert.Contains("Come back when you hunt all 5 boss monsters", p.Do("walk NPC Hunter", "wait 1"));
            p.Do("click Sprite NPC Hunter OK", "wait 1");
            Assert.Contains("Not open yet", p.Do("walk NPC The Dark", "wait 1", "click Sprite TheDark Frame 1"));
            p.Do("click Sprite NPC TheDark Cancel", "wait 1");

            // Marking all five bosses as hunted unlocks the gifts, 3 of the material at index 6.
            Slot.BOSS_HUNTER_QUEST = new[] { 1, 1, 1, 1, 1 };
            Assert.Contains("here are the gifts", p.Do("walk NPC Hunter", "wait 1"));
            p.Do("click Sprite NPC Hunter Reward", "wait 2");
            Assert.Equal(3, Common.Material[6]);
            // After the gifts the Hunter asks again, and The Dark's frame now opens stage 6 for
            // one of those materials: 3 - 1 = 2.
            Assert.Contains("Come back when", p.Do("walk NPC The Dark", "wait 1", "click Sprite NPC TheDark Cancel", "wait 1", "walk NPC Hunter"));

            p.Do("click Sprite NPC Hunter OK", "wait 1", "walk NPC The Dark", "wait 1", "click Sprite TheDark Frame 1");
            Assert.Contains("scene Scene Stage 6", p.Do("click Sprite NPC TheDark OK", "wait 1"));
            Assert.Equal(2, Common.Material[6]);
        }

        [Fact]
        public void TheSkillChosen_IsTheOneTheBattleCasts()
        {
            Play p = Play.InTown();
            Assert.Contains("Lv.20 is required", p.Do("walk NPC Skill", "wait 1", "click Sprite Skill Blue 2"));
            Slot.LV = 20;
            // At Lv.20 the second blue skill can be chosen, and its label shows Ice Lance.
            Assert.Contains("~ lblSkillSelected 2: Ice Lance", p.Do("click Sprite Skill Blue 2"));
            p.Do("click Sprite Skill Passive 1");
            Assert.Equal(Balance.Get_PassiveSkill(1, 2), Slot.PASSIVE_MANA_REDUCE);

            p.Do("click Sprite Skills Close", "wait 1", "walk NPC WorldMap", "wait 1", "click Sprite Stage Prog 1", "click Sprite Difficulty Yes",
                "wait 1", "click Sprite NPC Tutorial OK", "wait 1", "walk Boss 1");
            // An ATK of 1 keeps the boss alive, so the skill can still be cast after 5.1 s.
            Slot.ATK_FINAL = 1;
            p.Do("wait 5.1");
            // MP is read right before the cast, so the drop equals the skill's cost.
            long mp = Slot.MP;
            p.Do("click Sprite Battle Skill A");
            // Skill level 2 at Lv.20: 30 + 2 x 5, less the passive.
            Assert.Equal(mp - (40 - Slot.PASSIVE_MANA_REDUCE), Slot.MP);
        }

        [Fact]
        public void AQuestWhoseTargetIsMet_EnablesItsRewardButton_AndPaysIt()
        {
            Play p = Play.InStage1();
            // Quest 1 is set to 9, so beating Boss 1 meets its target.
            Common.QUEST_VALUE[0] = 9;
            p.Do("walk Boss 1");
            Slot.ATK_FINAL = 100000;
            p.Do("wait 8", "click Sprite BattleResult OK", "wait 1", "click Sprite NPC Hunter OK", "wait 1");
            // tempLock is still set after the result and Hunter panels; opening the missions
            // clears it.
            Assert.True(ScenePlayUI.Instance.tempLock);
            string quests = p.Do("press Sprite Mission Frame", "wait 1");
            Assert.Contains("lblQuestProg 1: Get Reward", quests);
            Assert.False(ScenePlayUI.Instance.tempLock);
            long gold = Common.GOLD;
            p.Do("click Sprite Reward 1");
            // Paying adds quest 0's level-0 reward, raises its level to 1 and disables the button.
            Assert.Equal(gold + Balance.GetQuestRewardAmountByIdx(0, 0), Common.GOLD);
            Assert.Equal(1, Common.QUEST_LV[0]);
            Assert.Contains("'Sprite Reward 1' is disabled", p.Do("click Sprite Reward 1"));
        }

        [Fact]
        public void TheGearsOfChests_CountForTheCollectorsOfTheirPartAndClass()
        {
            Play p = Play.InStage1();
            // The asserts below show quest 2 counting LEFT-type gears and quest 3 counting class 0
            // gears on top of the 9 set here.
            Common.QUEST_VALUE[2] = 9;
            // The next chests fall where the character stands.
            p.WaitFor("Box1(Clone)");
            // The 120 s wait lets more chests fall and be picked up where the character stands.
            p.Do("walk Box1(Clone)", "wait 120");
            Assert.True(Slot.lstEquipInvenR.Count >= 3);
            Assert.Equal(Slot.lstEquipInvenR.Count(g => g.Type == RzConst.EQUIP_TYPE.LEFT), Common.QUEST_VALUE[1]);
            Assert.Equal(9 + Slot.lstEquipInvenR.Count(g => g.Class == 0), Common.QUEST_VALUE[2]);

            Assert.Contains("lblQuestProg 3: Get Reward", p.Do("press Sprite Mission Frame", "wait 1"));
            p.Do("click Sprite Reward 3");
            // Its reward is 5 of the material at index 5, and the quest then moves on to the
            // Uncommon class.
            Assert.Equal(5, Common.Material[5]);
            Assert.Contains("lblQuestProg 3: Uncommon", p.Do("show"));
        }

        [Fact]
        public void TheHiddenBoss_CountsForItsHunterAtItsDifficulty()
        {
            Play p = Play.InStage1();
            p.WaitFor("Crystal(Clone)");
            // Taking the crystal opens the way to Boss 7; beating it counts once for quest 10, at
            // index 9.
            p.Do("walk Crystal(Clone)", "wait 1", "walk Boss 7");
            Slot.DEF_FINAL = 1000000000;
            Slot.ATK_FINAL = 100000000;
            p.Do("wait 8", "click Sprite BattleResult OK", "wait 1");
            Assert.Equal(1, Common.QUEST_VALUE[9]);
            long gold = Common.GOLD;
            p.Do("press Sprite Mission Frame", "wait 1", "click Sprite Reward 10");
            Assert.Equal(gold + Balance.GetQuestRewardAmountByIdx(9, 0), Common.GOLD);
            Assert.Equal(1, Common.QUEST_LV[9]);
        }

        [Fact]
        public void Research_RaisesItsLevelAndItsPercentages()
        {
            Play p = Play.InTown();
            // Exactly level 0's research cost: one research reaches Lv.1 at 0.3%, and the next is
            // refused.
            Common.GOLD = Balance.GetGold_Research(0);
            string research = p.Do("press Sprite Research Frame", "wait 1", "click Sprite Gold Research 1");
            Assert.Contains("~ lblGoldResearchLv 1: Lv.1", research);
            Assert.Contains("~ lblGoldResearchCurrent 1: Current: 0.3%", research);
            Assert.Contains("Not enough GOLD", p.Do("click Sprite Gold Research 1"));
        }

        [Fact]
        public void Synthesis_TurnsTenIntoOneOfTheNext_AndOneBackIntoFive()
        {
            Play p = Play.InTown();
            Common.Material[0] = 10;
            // Ten of the first material become one of the second; reversing that one gives 5 back,
            // and 5 are too few to change again.
            p.Do("walk NPC Synthesis", "wait 1", "click Sprite Change 1");
            Assert.Equal(new[] { 0, 1 }, new[] { Common.Material[0], Common.Material[1] });
            Assert.Contains("~ lblNPCChangeMaterial 1: 5", p.Do("click Sprite Reverse 1"));
            Assert.Contains("Not enough MATERIALS", p.Do("click Sprite Change 1"));
        }

        [Fact]
        public void TheWorldMap_ChoosesTheDifficultyAndTheStage()
        {
            Play p = Play.InTown();
            p.Do("walk NPC WorldMap", "wait 1", "click Sprite Diff 3");
            // Diff 3 is index 2, so the hunter difficulty and the mob HP factor come from
            // RzConst's third entry; stage 2 needs stage 1 unlocked first.
            Assert.Equal(2, Slot.CURRENT_DIFF_HUNTER);
            Assert.Equal(RzConst.DIFF_STAT_MOB_HP[2], Slot.DIFF_STAT_MOB_HP);
            Assert.Contains("Complete Prior Stages First", p.Do("click Sprite Stage Prog 2"));
            Slot.WORLDMAP_UNLOCK[0] = true;
            p.Do("click Sprite Stage Prog 2");
            Assert.Contains("scene Scene Stage 2", p.Do("click Sprite Difficulty Yes", "wait 1"));
        }
    }
}
