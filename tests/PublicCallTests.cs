/*
 * Calls the game's static rules directly instead of through clicks. These cover gear rolls,
 * monster levels, damage, buffs and prices, quest values and text formats, and the short-form
 * amount arithmetic of XXLUnit, XXLUnit2 and XXLUnit3. They also cover saving through FileManager
 * and the row components of the rank, postbox and treasure lists. Tests that need the game's
 * singletons or data folder create a Play first, then set Slot, Common or the player prefs before
 * each call. Application.systemLanguage and the current culture are global, so the tests that
 * change them set English or the previous culture back before ending.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class PublicCallTests
    {
        /// <summary>
        /// Shortcut to the shared player-prefs singleton, whose stage index the tests set before
        /// calling the level and buff rules.
        /// </summary>
        private static RzPlayerPrefs Prefs
        {
            get { return Singleton<RzPlayerPrefs>.Instance; }
        }

        [Fact]
        public void AGearRoll_KeepsItsFloor_TheLevelCapsBindWithoutATicket_AndEveryCodeHasAName()
        {
            new Play();
            Slot.LV = 3;
            string[] names = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources/CSV/gears_eng.csv"));
            // Gear rolls are random, so 300 rounds are drawn. At level 3 a plain PickGear(4) must
            // keep the fourth character of its code at '1', and a ticket roll must put it at '4'
            // or higher. Every rolled code, like every drop other than "-1", must begin a row of
            // gears_eng.csv.
            for (int i = 0; i < 300; i++)
            {
                string capped = Balance.PickGear(4);
                Assert.Equal('1', capped[3]);
                string ticket = Balance.PickGear(4, true);
                Assert.True(ticket[3] >= '4');
                Assert.Contains(names, n => n.StartsWith(ticket + ","));
                string drop = Balance.DropGear(30, 0);
                Assert.True(drop == "-1" || names.Any(n => n.StartsWith(drop + ",")));
            }
        }

        [Fact]
        public void MonsterLevels_FollowTheZoneTheStageAndTheDifficulty()
        {
            new Play();
            Prefs.CURRENT_STAGE_IDX = 3;
            Slot.CURRENT_DIFF_HUNTER = 1;
            // Each bound is written as a sum of three parts with a two-level spread. For stage 8,
            // zone 2 and hunter difficulty 1 that gives 146 to 148, and stage 35 at zone 1 with DD
            // difficulty 2 gives 604 to 606.
            Assert.InRange(Balance.MonsterLvByZoneLv(2), 45, 47);
            Prefs.CURRENT_STAGE_IDX = 8;
            Assert.InRange(Balance.MonsterLvByZoneLv(2), 7 + 119 + 20, 7 + 119 + 22);
            Prefs.CURRENT_STAGE_IDX = 6;
            Slot.CURRENT_DIFF_DD = 2;
            Assert.InRange(Balance.MonsterLvByZoneLv(0), 1 + 85 + 6, 1 + 85 + 8);
            Prefs.CURRENT_STAGE_IDX = 35;
            Assert.InRange(Balance.MonsterLvByZoneLv(1), 4 + 176 + 249 + 175, 4 + 176 + 249 + 177);
        }

        [Fact]
        public void Damage_HasAFloorOfOne_AndArmorAndResistLowerIt()
        {
            // A first argument of 0, or 5 against a million, still yields the floor of 1. Equal
            // arguments of 100 land near half: 47 to 51 for physical damage and 48 to 52 for
            // magic.
            Assert.Equal(1, Balance.GetDamage(0, 100));
            Assert.Equal(1, Balance.GetDamageMagic(5, 1000000));
            Assert.InRange(Balance.GetDamage(100, 100), 47, 51);
            Assert.InRange(Balance.GetDamageMagic(100, 100), 48, 52);
        }

        [Fact]
        public void Buffs_AndPrices_FollowTheirRules()
        {
            new Play();
            // The gold-boost difficulty buff of 0.5 counts in full at stage 1 but adds nothing at
            // stage 10.
            Slot.DIFF_BUFF_GOLD_BOOST = 0.5f;
            Prefs.CURRENT_STAGE_IDX = 1;
            Assert.Equal(0.5f, Balance.GetTotalBuff_Gold(), 3);
            Prefs.CURRENT_STAGE_IDX = 10;
            Assert.Equal(0f, Balance.GetTotalBuff_Gold(), 3);

            Assert.Equal(11, Balance.GetRuby_Research(5));
            Assert.Equal(19730, Balance.GetGold_Research(10));
            Assert.Equal(68040, Balance.GetGold_Upgrade(10, 3, 2));
            Assert.Equal(Balance.GetGold_Upgrade(1500, 0, 0), Balance.GetGold_Upgrade(120, 0, 0));
            // The special upgrade buff is set only after this check, so the result of -25 is read
            // without it and the later result of 100 with it.
            Assert.Equal(-25, Balance.EquipUpgSuccessRate(25));
            Common.SPECIAL_BUFF_UPGRATE = 25;
            Assert.Equal(100, Balance.EquipUpgSuccessRate(0));
            Assert.Equal(new[] { 20, 40, 120, 120, 20 }, new[] { 0, 1, 5, 6, 9 }.Select(Balance.GetLevelUpLimitByClass));
        }

        [Fact]
        public void QuestTargetsAndRewards_AndTimeAndFloorFormats()
        {
            // The language is global, so English is set first for the English time format and
            // restored after the Korean check.
            Application.systemLanguage = SystemLanguage.English;
            Assert.Equal(10, Balance.GetQuestMaxValueByIdx(0, 0));
            Assert.Equal(-1, Balance.GetQuestMaxValueByIdx(0, 9));
            Assert.Equal(50000, Balance.GetQuestRewardAmountByIdx(0, 1));
            // 125 seconds prints as 2m 5s and floor 7 as "2-3 Fl.". Quest index 9 of group 0 has
            // no target and returns -1.
            Assert.Equal("2m 5s", Balance.TimeRecordFormat(125));
            Assert.Equal("2-3 Fl.", Balance.FloorFormat(7));
            Assert.Equal(220, Balance.WorldBossLV(7));
            Assert.Equal(30480, Balance.DDScore(3, 120));
            Application.systemLanguage = SystemLanguage.Korean;
            Assert.Equal("2분 5초", Balance.TimeRecordFormat(125));
            Application.systemLanguage = SystemLanguage.English;
        }

        [Fact]
        public void ShortFormAmounts_AddSubtractAndCompare()
        {
            // The asserts fix the scale: 1.5 C is 1,500,000, so C is a million and B a thousand,
            // and 600 B plus 700 B is 1,300 B, shown as 1.3 C. Results keep one decimal by
            // cutting, not rounding: 2.46 C plus 500 B is 2.96 C, shown as 2.9 C, and 1 B added to
            // 1 D still shows 1 D.
            Assert.Equal("3.5 B", XXLUnit.XXLAdd("1.5 B", "2 B"));
            Assert.Equal("1.3 C", XXLUnit.XXLAdd("600 B", "700 B"));
            Assert.True(XXLUnit.IsAffordable(XXLUnit.XXLAdd("600 B", "700 B"), "1 C"));
            Assert.Equal("2.5 C", XXLUnit.XXLAdd("500 B", "2 C"));
            Assert.Equal("2.9 C", XXLUnit.XXLAdd("2.46 C", "500 B"));
            Assert.Equal("1 D", XXLUnit.XXLAdd("1 B", "1 D"));
            Assert.Equal("1.5 C", XXLUnit.XXLSub("2 C", "500 B"));
            Assert.Equal("3.0 B", XXLUnit.XXLSub("5 B", "2 B"));
            // Subtracting a larger amount returns the text "Not Affordable" instead of an amount,
            // and IsAffordable holds when both amounts are equal.
            Assert.Equal("Not Affordable", XXLUnit.XXLSub("1 B", "1 C"));
            Assert.True(XXLUnit.IsAffordable("2 B", "2 B"));
            Assert.False(XXLUnit.IsAffordable("9 B", "1 C"));
            Assert.Equal("1500000", XXLUnit2.XXLToNumber("1.5 C").ToString());

            // A device whose culture writes a decimal comma reads and writes the same amounts.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The de-DE culture writes one and a half as 1,5, yet the results must still use a
            // point. The finally block puts the old culture back so later tests are unaffected.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal("3.5 B", XXLUnit.XXLAdd("1.5 B", "2 B"));
                Assert.Equal("1500000", XXLUnit2.XXLToNumber("1.5 C").ToString());
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(SystemLanguage.Korean, "12345678901234567", "1.2 경")]
        [InlineData(SystemLanguage.Korean, "123456789012345678", "12.3 경")]
        [InlineData(SystemLanguage.Korean, "1234567890123456789", "123.4 경")]
        [InlineData(SystemLanguage.Korean, "12345678901234567890", "1,234 경")]
        [InlineData(SystemLanguage.Korean, "123456789012345678901234567890", "12.3 양")]
        [InlineData(SystemLanguage.English, "1234", "1.2 K")]
        [InlineData(SystemLanguage.English, "1234567890123456789012345678", "1.2 X")]
        [InlineData(SystemLanguage.English, "1234567890123456789012345678901", "1.2 XX")]
        public void NumbersInShortForm_UseTheUnitsOfTheLanguage(SystemLanguage language, string number, string shown)
        {
            // Korean amounts step by 10^16 and 10^28. 17 digits give 1.2, and 20 digits give
            // 1234.5, shown as "1,234" with a group separator and no decimal. 30 digits give 12.3
            // of the larger unit. English uses K for thousands, X from 28 digits and XX from 31.
            Application.systemLanguage = language;
            Assert.Equal(shown, XXLUnit2.NumberToXXL(new BigInteger(number, 10)));
            // XXLUnit3 takes a long, whose largest value has 19 digits, so only numbers shorter
            // than 20 digits are also checked through it.
            if (number.Length < 20)
                Assert.Equal(shown, XXLUnit3.NumberToXXL(long.Parse(number)));
            Application.systemLanguage = SystemLanguage.English;
        }

        [Fact]
        public void Saves_RoundTripAsXmlAndAsEncryptedJson()
        {
            Play p = new Play();
            // The XML save reads back its Def of 30, and loading a file that was never written
            // returns null.
            FileManager.SaveData("helmet.xml", new RzHelmet { Idx = 7, Def = 30, Price = 900 });
            Assert.Equal(30, FileManager.LoadData<RzHelmet>("helmet.xml").Def);
            Assert.Null(FileManager.LoadData<RzHelmet>("none.xml"));

            EquipInInven gear = new EquipInInven();
            // Class 2 and IconIdx 7 are not among the numeric arguments, so they come out of the
            // "eq32007" code. The saved file must not hold that code as plain text.
            gear.SetItemDetails("eq32007", 4, 1234, 1, 50, 3, 2.5f, 12);
            FileManager.JsonSaveData("gear", gear);
            Assert.DoesNotContain("eq32007", File.ReadAllText(Path.Combine(p.DataDir, "gear")));
            EquipInInven back = FileManager.JsonLoadData<EquipInInven>("gear");
            Assert.Equal(new object[] { 3, 2, 7, 4, 1234L, 50, 2.5f, 12 }, new object[] { back.Type, back.Class, back.IconIdx, back.UpgLv, back.Price, back.StatValue, back.AttrValue1, back.Extra });
            EquipInInven over = new EquipInInven();
            // JsonOverwrite fills an existing object in place, so a blank gear picks up the saved
            // price of 1234.
            FileManager.JsonOverwrite("gear", over);
            Assert.Equal(1234L, over.Price);

            GameObject row = new GameObject("Row");
            TreasureItem treasure = row.AddComponent<TreasureItem>();
            treasure.CurrentIdx = 3;
            // The file is named from the prefix and the GameObject's name, giving "rows_Row" in
            // the data folder.
            row.JsonSaveObject("rows");
            Assert.True(File.Exists(Path.Combine(p.DataDir, "rows_Row")));
        }

        [Fact]
        public void RankPostboxAndTreasureRows_ShowTheirEntries()
        {
            new Play(SystemLanguage.English);
            GameObject go = new GameObject("Rows");
            RankItem rank = go.AddComponent<RankItem>();
            RankWorldBossItem world = go.AddComponent<RankWorldBossItem>();
            PostboxItem post = go.AddComponent<PostboxItem>();
            TreasureItem treasure = go.AddComponent<TreasureItem>();
            // The lambda returns go for any name, so every field each row asks for is filled from
            // the same GameObject.
            foreach (Component row in new Component[] { rank, world, post, treasure })
                Host.Build.Fill(row, n => go);

            // Rank 1 with level 50 shows the gold ribbon frame and "Lv.50". The later call with
            // rank 4 checks that the rank label's gradient is off.
            rank.SetItemDetails(1, "2", 50, "Nick", "mask");
            Assert.Equal(new[] { "ribbon_on_stone_frame_gold", "signature_mask", "face_wizard", "Lv.50" },
                new[] { rank.sprRankIdxBack.spriteName, rank.sprRankSign.spriteName, rank.sprRankCharFace.spriteName, rank.lblRankLv.text });
            rank.SetItemDetails(4, "0", 9, "Nick", "none");
            Assert.False(rank.lblRankIdx.applyGradient);

            // The world-boss row formats tier "12" as "3-2 Fl." and time "125" as "2m 5s",
            // matching TimeRecordFormat.
            world.SetItemDetails(2, "1", "Nick", "12", "125");
            Assert.Equal(new[] { "rank_002", "3-2 Fl.", "2m 5s" }, new[] { world.sprRankSign.spriteName, world.lblRankTier.text, world.lblRankTime.text });

            // A postbox entry of type 1 is labelled GOLD, and treasure 0 uses the sprite numbered
            // 01.
            post.SetItemDetails(1, 100);
            Assert.Equal("GOLD", post.lblItemType.text);
            treasure.SetTreasure(0);
            Assert.Equal("treasure_01", treasure.sprTreasureIcon.spriteName);
        }
    }
}
