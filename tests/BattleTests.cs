/*
 * Plays battles end to end through Play, which starts from Play.InStage1 or Play.InTown and takes
 * text commands such as walk, wait and click in Do, returning text that the tests search by
 * substring. Every test begins from a fresh Play, and most then write static game fields such as
 * Slot.ATK_FINAL, Slot.MobLV, Slot.HP or Common.GOLD directly to force a quick win, a loss, a miss
 * or a refusal. The asserts read those same static fields alongside the returned text, so each
 * test depends on the order in which it sets state and issues commands.
 */
using CreativeSpore;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class BattleTests
    {
        [Fact]
        public void WalkingInAZone_LeadsToAFight_ThatEndsInTheResultWithGoldXPAndTheDrop()
        {
            Play p = Play.InStage1();
            // Seeding after the scene is built fixes the random draws of the walks and fight that
            // follow, though the level is still checked against a range, 4 to 18, not an exact
            // value.
            UnityEngine.Random.InitState(7);
            string met = p.Do("walk ZONE 1", "walk ZONE 5");
            Assert.Contains("+ [panelBattle]", met);
            Assert.True(ScenePlayUI.Instance.IsBattleOn);
            int mobLv = Slot.MobLV;
            Assert.InRange(mobLv, 4, 18);

            string fight = p.Do("wait 30");
            Assert.Contains("+ [panelBattleResult]", fight);
            Assert.Contains("~ lblGold:", fight);
            Assert.True(Common.GOLD > 0);
            Assert.True(Slot.LV > 1 || Slot.XP > 0);
            Assert.Single(Slot.lstEquipInvenR);
            Assert.Equal(1, Common.QUEST_VALUE[0]);
            // N0 formats with the current culture's group separator, so a total of 12345 is
            // expected as "12,345" under an English culture.
            Assert.Contains("lblBattleResultGold: " + Common.GOLD.ToString("N0"), fight);

            string back = p.Do("click Sprite BattleResult OK", "wait 1");
            Assert.Contains("- [panelBattle]", back);
            Assert.Equal(0, PhysicCharBehaviour.MonsterRadarIndicator);
            Assert.False(PhysicCharBehaviour.MonsterRadarLock);
        }

        [Fact]
        public void AFightThatOpensAsTheCharacterLeavesAZone_KeepsItsMonstersLevel_AndPaysForIt()
        {
            Play p = Play.InStage1();
            p.Do("walk ZONE 1");
            // One step from the zone's edge (half of 2.5 and the character's 0.14), with the gauge one step from full.
            GameObject.Find("Character").transform.position += new Vector3(1.35f, 0, 0);
            PhysicCharBehaviour.MonsterRadarIndicator = 59;
            // Level and pay are read before the step that opens the fight outside the zone, so the
            // later asserts show that the fight keeps this zone's level and pays the gold computed
            // here.
            int mobLv = Slot.MobLV;
            long pay = Balance.GetGold_Hunt();
            string met = p.Do("walk ZONE 5");
            Assert.Contains("- lblWarning: WARNING", met);
            Assert.Contains("+ lblMonsterHP: Lv." + mobLv + " ", met);

            Assert.Contains("lblBattleResultGold: " + pay.ToString("N0"), p.Do("wait 25"));
            Assert.Equal(mobLv, Slot.MobLV);
        }

        [Fact]
        public void ASkill_CastsOnlyWhenItsGaugeIsFull_AndForItsMana()
        {
            Play p = Play.InStage1();
            p.Do("walk Boss 1");
            Assert.Contains("'Sprite Battle Skill A' is disabled", p.Do("click Sprite Battle Skill A"));
            long hp = Slot.MobHP;
            // Waiting 5.1 seconds lets the skill gauge fill; the cast must then leave MP at 20,
            // print a hit in the 4FC3F7 colour and lower the monster's HP.
            string cast = p.Do("wait 5.1", "click Sprite Battle Skill A");
            Assert.Equal(20, Slot.MP);
            Assert.Contains("[4FC3F7]-", cast);
            Assert.True(Slot.MobHP < hp);

            Slot.MP = 10;
            Assert.Contains("Not enough MANA", p.Do("click Sprite Battle Skill B"));
        }

        [Fact]
        public void APotion_Restores35PercentOfTheMaxHP_AndIsRefusedWhenNoneIsLeft()
        {
            Play p = Play.InStage1();
            p.Do("walk Boss 1");
            Slot.HP = 3;
            Common.POTION = 1;
            Assert.Contains("~ lblBattlePotion: 0", p.Do("click Sprite Battle Potion"));
            // The gain is the float product truncated to long, so with HPMAX_FINAL 101 it is 35.35
            // cut to 35 and HP becomes 38.
            Assert.Equal(3 + (long)(Slot.HPMAX_FINAL * 0.35f), Slot.HP);
            Assert.Contains("No potion left", p.Do("click Sprite Battle Potion"));
        }

        [Fact]
        public void ABossFight_ShowsItsName_AndItsFallOpensTheNextStage_AndGetsTheHuntersWord()
        {
            Play p = Play.InStage1();
            Assert.Contains("lblBossName: Treant", p.Do("walk Boss 1"));
            Assert.Equal(RzConst.BossLv[0], Slot.MobLV);
            // An attack this large ends the boss fight within the 8-second wait.
            Slot.ATK_FINAL = 100000;
            p.Do("wait 8");
            Assert.Equal(1, Slot.BOSS_HUNTER_QUEST[0]);
            Assert.True(Slot.WORLDMAP_UNLOCK[0]);
            Assert.Equal(4, Slot.LV);

            Assert.Contains("You might be able to hunt other bosses too", p.Do("click Sprite BattleResult OK", "wait 1"));
            Assert.Contains("scene Scene Stage Town", p.Do("click Sprite NPC Hunter Town", "wait 1"));
        }

        [Fact]
        public void GivingUp_CostsATenthOfTheGold()
        {
            Play p = Play.InStage1();
            Common.GOLD = 1000;
            p.Do("walk Boss 1", "click Sprite Battle Giveup");
            Assert.Contains("+ [panelBattleResult]", p.Do("click Sprite BattleQuitOK"));
            Assert.Equal(900, Common.GOLD);
        }

        [Fact]
        public void AFightLostToAMuchStrongerMonster_EndsInGameOver_AndConfirmReturnsToTown()
        {
            Play p = Play.InStage1();
            Common.GOLD = 500;
            p.Do("walk Boss 1");
            // Raising the level after the fight has opened makes the monster strong enough to win
            // within one second, and the loss takes a tenth of the 500 gold, leaving 450.
            Slot.MobLV = 140;
            Assert.Contains("+ [panelGameOver]", p.Do("wait 1"));
            Assert.Equal(0, Slot.HP);
            Assert.Equal(450, Common.GOLD);
            Assert.Contains("scene Scene Stage Town", p.Do("click Sprite GameOver Confirm", "wait 1"));
            Assert.Equal(Slot.HPMAX_FINAL, Slot.HP);
        }

        [Fact]
        public void AWorldBossTry_FightsTheFloorsBoss_AndAWinMovesTheFloorOn()
        {
            Play p = Play.InTown();
            p.Do("walk NPC Noble", "wait 1");
            Assert.Contains("Your Lv is below 150", p.Do("click Sprite WorldBoss Try Ruby"));

            // Exactly the required level and 10 gems, all of which the try uses up.
            Slot.LV = 150;
            Common.GEMSTONE = 10;
            Assert.Contains("lblBossName: WORLD BOSS 1-1 Fl.", p.Do("click Sprite WorldBoss Try Ruby"));
            Assert.Equal(0, Common.GEMSTONE);
            Assert.Equal(Balance.WorldBossLV(0), Slot.MobLV);
            Slot.ATK_FINAL = 100000000;
            string won = p.Do("wait 8");
            Assert.Contains("+ [panelBattleResult]", won);
            Assert.Equal(1, Common.WORLDRANK_TIER);
            Assert.Contains("- [panelWorldBoss]", p.Do("click Sprite BattleResult OK", "wait 1"));
            Assert.False(ScenePlayUI.Instance.IsWorldBoss);
        }

        [Fact]
        public void TheMonster_MissesAPlayerWhoseDodgeIsBeyondItsAim()
        {
            Play p = Play.InStage1();
            p.Do("walk Boss 1");
            Slot.MobLV = 140;
            // With dodge 5000 against a level-140 monster, the monster's attacks within 0.2
            // seconds must show a miss and leave HP full.
            Slot.DODGE_FINAL = 5000;
            Assert.Contains("[FFCD00]Miss", p.Do("wait 0.2"));
            Assert.Equal(Slot.HPMAX_FINAL, Slot.HP);
        }

        [Fact]
        public void AWin_WithAFullBag_DropsNothing()
        {
            Play p = Play.InStage1();
            // Sixty items fill the bag before the fight, so the win's drop has no room and the
            // count stays at 60.
            for (int i = 0; i < 60; i++)
                Slot.lstEquipInvenR.Add(new EquipInInven());
            p.Do("walk Boss 1");
            Slot.ATK_FINAL = 100000;
            Assert.Contains("+ [panelBattleResult]", p.Do("wait 8"));
            Assert.Equal(60, Slot.lstEquipInvenR.Count);
        }
    }
}
