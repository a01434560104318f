/*
 * Covers the gear inventory: listing and details, equipping and taking off, the level requirement,
 * selling and salvaging, upgrades, level-ups, hell-ups, attribute changes, storage, chests and
 * gear tickets. WithBag puts gears straight into the right-hand bag list and redraws the inventory
 * before opening it. Wearing builds on WithBag: it equips the first gear, fills gold and every
 * material, and selects the slot that gear now fills, so later clicks act on it. Tests then click
 * the inventory's sprites and read back Slot and Common fields or the printed output.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class GearTests
    {
        // A town with these gears in the bag, and the inventory open.
        private static Play WithBag(params string[] codes)
        {
            Play p = Play.InTown();
            Slot.MobLV = 10;
            foreach (string code in codes)
                Slot.lstEquipInvenR.Add(ScenePlayUI.Instance.NewGear(code, 1));
            // The bag list was changed directly, so it is redrawn before the inventory opens.
            ScenePlayUI.Instance.ReloadInvenGears();
            p.Do("press Sprite Inventory Frame", "wait 1");
            return p;
        }

        [Fact]
        public void TheInventory_ListsTheBag_AndAnItemShowsItsDetails()
        {
            Play p = WithBag("eq10000", "eqa1001");
            Assert.Contains("| EQItem | EQItem", p.Do("show"));
            // "#2" picks the second EQItem entry, so the details shown are those of eqa1001.
            string details = p.Do("click EQItem #2", "wait 1");
            Assert.Contains("+ [panelInvenRGear]", details);
            Assert.Contains("lblInvenRGearName: Magic Sword II", details);
            Assert.Contains("Damage (+Extra) ", details);
        }

        [Fact]
        public void Equip_WearsTheItem_AndTheStatsChange_AndTakeOffBringsItBack()
        {
            Play p = WithBag("eqa0000");
            long atk = Slot.ATK_FINAL;
            EquipInInven sword = Slot.lstEquipInvenR[0];
            p.Do("click EQItem", "click Sprite Equip", "wait 1");
            // Equipping moves that same object into the left-hand list at the LEFT slot, empties
            // the bag and adds its StatValue to ATK_FINAL.
            Assert.Same(sword, Slot.lstEquipInvenL[RzConst.EQUIP_TYPE.LEFT]);
            Assert.Empty(Slot.lstEquipInvenR);
            Assert.Equal(atk + sword.StatValue, Slot.ATK_FINAL);

            // InvenL 11 selects that LEFT slot; taking the gear off leaves an empty entry whose
            // Type is -1, puts the gear back in the bag and restores the attack.
            p.Do("click Sprite InvenL 11", "wait 1", "click Sprite EQTakeOff", "wait 1");
            Assert.Equal(-1, Slot.lstEquipInvenL[RzConst.EQUIP_TYPE.LEFT].Type);
            Assert.Single(Slot.lstEquipInvenR);
            Assert.Equal(atk, Slot.ATK_FINAL);
        }

        [Fact]
        public void AnItemAboveTheCharactersLevel_IsRefused()
        {
            Play p = WithBag("eq00000");
            // An Extra of 30 puts the gear's required level above the new character's; the redraw
            // and a short wait let the bag show the change.
            Slot.lstEquipInvenR[0].Extra = 30;
            ScenePlayUI.Instance.ReloadInvenGears();
            p.Do("wait 0.1");
            Assert.Contains("Your Lv is lower than required Lv", p.Do("click EQItem", "click Sprite Equip"));
            Assert.Single(Slot.lstEquipInvenR);
        }

        [Fact]
        public void Selling_PaysThePrice_SalvagingGivesMaterials_AndHigherClassesNeedTheArtisan()
        {
            Play p = WithBag("eq00000", "eq00001", "eq01000");
            long price = Slot.lstEquipInvenR[0].Price;
            // A new character starts with no gold, so after the sale gold equals the price
            // exactly.
            p.Do("click EQItem", "click Sprite Sell");
            Assert.Equal(price, Common.GOLD);

            p.Do("click EQItem", "click Sprite Salvage");
            // One salvage gives 2 of the first material, and label 1 of the inventory shows them.
            Assert.Equal(2, Common.Material[0]);
            Assert.Contains("lblInvenMaterial 1: 2", p.Do("show"));

            // The third gear's salvage is refused with a hint to raise the salvage level, and it
            // stays in the bag.
            Assert.Contains("Upgrade Salvage Tech Level", p.Do("click EQItem", "click Sprite Salvage"));
            Assert.Single(Slot.lstEquipInvenR);
        }

        [Fact]
        public void SellAll_OfAClass_EmptiesThatClass_AndTheCharacterWalksOnceItCloses()
        {
            Play p = WithBag("eq00000", "eq10001", "eq21000");
            // Selling all of the Common class leaves one gear, of class 1, and pays gold for the
            // others.
            p.Do("click Sprite SellAll", "click Sprite SellAllClassCommon");
            Assert.Single(Slot.lstEquipInvenR);
            Assert.All(Slot.lstEquipInvenR, g => Assert.Equal(1, g.Class));
            Assert.True(Common.GOLD > 0);
            // Once the sell-all panel closes, walking works again and reaches the world map.
            Assert.Contains("+ [panelWorldMap]", p.Do("click Sprite SellAll Close", "walk NPC WorldMap"));
        }

        // The first gear worn, its slot selected, with gold and every material.
        private static Play Wearing(string code, long gold = 10000000000)
        {
            Play p = WithBag(code);
            p.Do("click EQItem", "click Sprite Equip", "wait 1");
            // Gold and 100 of every material are set after the equip, so each later action is paid
            // for unless a test resets them.
            Common.GOLD = gold;
            for (int i = 0; i < Common.Material.Length; i++)
                Common.Material[i] = 100;
            // FindIndex is 0-based while the InvenL sprites are numbered from 1: a gear worn in
            // slot 0 makes this click InvenL 1.
            p.Do("click Sprite InvenL " + (Slot.lstEquipInvenL.FindIndex(g => g.Type >= 0) + 1), "wait 1");
            return p;
        }

        [Fact]
        public void AnUpgrade_SpendsGoldAndMaterials_AndRaisesItsLevelOrFails()
        {
            Play p = Wearing("eq00000");
            EquipInInven helmet = Slot.lstEquipInvenL[0];
            int stat = helmet.StatValue;
            // One upgrade takes UpgLv from 0 to 1, raises the stat, spends gold and takes 3 of the
            // first material: 100 - 3 = 97.
            p.Do("click Sprite EQUpgrade", "click Sprite Upgrade Gear Confirm", "wait 1.5");
            Assert.Equal(1, helmet.UpgLv);
            Assert.True(helmet.StatValue > stat);
            Assert.True(Common.GOLD < 10000000000);
            Assert.Equal(97, Common.Material[0]);

            helmet.UpgLv = 30;
            // At UpgLv 30 the upgrade fails, and the level stays 30.
            Assert.Contains("Upgrade failed", p.Do("click Sprite EQUpgrade", "click Sprite Upgrade Gear Confirm", "wait 1.5"));
            Assert.Equal(30, helmet.UpgLv);

            // A Common gear's upgrade lists material 1 twice, 2 and 1: 2 in stock are not enough.
            Common.Material[0] = 2;
            helmet.UpgLv = 0;
            Assert.Contains("Not enough MATERIALS", p.Do("click Sprite EQUpgrade", "click Sprite Upgrade Gear Confirm"));
            Assert.Equal(2, Common.Material[0]);

            // With no gold the upgrade is refused with its own message.
            Common.GOLD = 0;
            Assert.Contains("Not enough GOLD", p.Do("click Sprite EQUpgrade", "click Sprite Upgrade Gear Confirm"));
        }

        [Fact]
        public void LevelUp_HellUp_AndChange_DoTheirWork_OrRefuse()
        {
            Play p = Wearing("eqa5000");
            EquipInInven sword = Slot.lstEquipInvenL[RzConst.EQUIP_TYPE.LEFT];
            // One level-up leaves Extra at 2; once Extra is at the class's limit from Balance, the
            // next is refused as max level.
            p.Do("click Sprite EQLevelUp", "click Sprite LevelUp Gear Confirm");
            Assert.Equal(2, sword.Extra);
            sword.Extra = Balance.GetLevelUpLimitByClass(sword.Class);
            Assert.Contains("max level", p.Do("click Sprite LevelUp Gear Confirm"));

            // Hell-up needs a +10 gear; at 10 it resets UpgLv to 0 and scales the stat by about
            // 1.17 to 1.24, so a stat of 1000 ends between 1170 and 1240.
            Assert.Contains("Only a +10 Artifact can", p.Do("click Sprite EQHellUp", "click Sprite HellUp1 Confirm"));
            sword.UpgLv = 10;
            int stat = sword.StatValue;
            p.Do("click Sprite HellUp1 Confirm");
            Assert.Equal(0, sword.UpgLv);
            Assert.InRange(sword.StatValue, (int)(stat * 1.17f), (int)(stat * 1.24f));
            // With index 6 of the materials emptied, the second hell-up is refused even at +10.
            Common.Material[6] = 0;
            sword.UpgLv = 10;
            Assert.Contains("Not enough MATERIALS", p.Do("click Sprite EQHellUp", "click Sprite HellUp2 Confirm"));

            sword.Extra = 1;
            int[] before = { sword.AttrType1, sword.AttrType2, sword.AttrType3 };
            // Extra is put back to 1 first; a change then rolls the three attribute types again,
            // and at least one must differ.
            p.Do("click Sprite EQChange", "click Sprite Change Gear Confirm");
            Assert.NotEqual(before, new[] { sword.AttrType1, sword.AttrType2, sword.AttrType3 });
            Common.GOLD = 0;
            Assert.Contains("Not enough GOLD", p.Do("click Sprite Change Gear Confirm"));
        }

        [Fact]
        public void EveryAttributeAGearRolls_ChangesAFinalStat()
        {
            Play.InTown();
            // A STR character, whose ATK comes from STR.
            Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE = 0;
            ScenePlayUI.Instance.CalcFinalStats();
            string bare = FinalStats();
            // Each of 100 fresh eqa1000 gears has its base stat and attack speed zeroed and 100 on
            // its first attribute, so only that rolled attribute can move the final stats.
            for (int i = 0; i < 100; i++)
            {
                EquipInInven gear = ScenePlayUI.Instance.NewGear("eqa1000", 1);
                gear.StatValue = 0;
                gear.AtkSpd = 0;
                gear.AttrValue1 = 100;
                EquipInInven none = Slot.lstEquipInvenL[RzConst.EQUIP_TYPE.LEFT];
                Slot.lstEquipInvenL[RzConst.EQUIP_TYPE.LEFT] = gear;
                ScenePlayUI.Instance.CalcFinalStats();
                Assert.NotEqual(bare, FinalStats());
                // The slot's previous content is put back after each check, so every gear is
                // compared with the same bare stats.
                Slot.lstEquipInvenL[RzConst.EQUIP_TYPE.LEFT] = none;
            }
        }

        private static string FinalStats()
        {
            // Joins the seven final stats into one string, so a change in any one of them makes
            // the strings differ.
            return string.Join(" ", Slot.ATK_FINAL, Slot.DEF_FINAL, Slot.HPMAX_FINAL, Slot.MPMAX_FINAL, Slot.DODGE_FINAL,
                Slot.LUCK_FINAL, Slot.ATTACK_SPEED_FINAL);
        }

        [Fact]
        public void AnItem_MovesToTheStorage_AndBack()
        {
            Play p = Play.InTown();
            Slot.lstEquipInvenR.Add(ScenePlayUI.Instance.NewGear("eq30000", 1));
            ScenePlayUI.Instance.ReloadInvenGears();
            // At the Storage NPC, Equip moves the bag item into Common's storage list, and
            // EQTakeOff on the storage entry moves it back.
            p.Do("walk NPC Storage", "wait 1", "click EQItem", "click Sprite Equip", "wait 1");
            Assert.Empty(Slot.lstEquipInvenR);
            Assert.Single(Common.lstEquipSpace);

            p.Do("click EQItemCommon", "wait 1", "click Sprite EQTakeOff");
            Assert.Single(Slot.lstEquipInvenR);
            Assert.Empty(Common.lstEquipSpace);
        }

        [Fact]
        public void WalkingIntoAChest_AddsGear_AndAFullBagRefuses()
        {
            Play p = Play.InStage1();
            // WaitFor steps a second at a time until the chest has spawned.
            p.WaitFor("Box1(Clone)");
            p.Do("walk Box1(Clone)");
            Assert.Single(Slot.lstEquipInvenR);
            Assert.True(Slot.lstEquipInvenR[0].Type >= 0);

            // Empty items fill the bag to 60; at that count the chest is refused and stays in the
            // world.
            while (Slot.lstEquipInvenR.Count < 60)
                Slot.lstEquipInvenR.Add(new EquipInInven());
            p.Do("walk ZONE 1");
            p.WaitFor("Box1(Clone)");
            p.Do("walk Box1(Clone)");
            Assert.Equal(60, Slot.lstEquipInvenR.Count);
            Assert.NotNull(GameObject.Find("Box1(Clone)"));
        }

        [Fact]
        public void AGearTicket_AtTheWheel_GivesAnItemOfAtLeastItsClass()
        {
            Play p = Play.InTown();
            // Ticket Use 4 reads GEAR_TICKET[3], as the sprites are numbered from 1; with one
            // ticket, using it spends it and gives a single gear of class 3 or higher.
            Assert.Contains("No ticket of this class", p.Do("walk NPC Wheel", "wait 1", "click Sprite Ticket Use 4"));
            Common.GEAR_TICKET[3] = 1;
            p.Do("click Sprite Ticket Use 4");
            Assert.Equal(0, Common.GEAR_TICKET[3]);
            Assert.True(Slot.lstEquipInvenR.Single().Class >= 3);
        }
    }
}
