/*
 * Exercises the shop, store purchases, cloud save, leaderboard and review prompt through the same
 * command-driven Play session, with most tests starting in the open shop. In these tests a buy
 * made without Store.CompleteNextPurchase ends as UserCancelled, while one made right after that
 * call is granted, so each granting click is preceded by it.
 */
using UnityEngine.Purchasing;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class ShopTests
    {
        /// <summary>
        /// Enters the town and presses the shop frame, then waits a second so the panel is up
        /// before the test clicks.
        /// </summary>
        private static Play InShop()
        {
            Play p = Play.InTown();
            p.Do("press Sprite Shop Frame", "wait 1");
            return p;
        }

        [Fact]
        public void TheShop_OpensWithOnlyTheNextLimitedPackEnabled()
        {
            Play p = InShop();
            Assert.Contains("[panelShop]", p.Do("show"));
            // The first limited pack is the next one in order, so the second is reported as
            // disabled.
            Assert.Contains("'Sprite IAP Limited 2' is disabled", p.Do("click Sprite IAP Limited 2"));
        }

        [Fact]
        public void ABuy_ReachesTheStore_AndEndsInARefusalWithNothingGranted()
        {
            Play p = InShop();
            string refused = p.Do("click Sprite IAP Limited 1", "show", "wait 2");
            Assert.Contains("[store] purchase", refused);
            Assert.Contains("Label Toast: Purchase failed: UserCancelled", refused);
            // A refused buy must leave both the gems and the limited-pack pointer at 0.
            Assert.Equal(0, Common.GEMSTONE);
            Assert.Equal(0, Common.SHOP_LIMITED_PTR);
        }

        [Fact]
        public void Restore_FindsNothing()
        {
            Play p = InShop();
            Assert.Contains("Purchases restored: 0", p.Do("click Sprite Restore"));
        }

        [Fact]
        public void ACompletedPurchase_GrantsWhatItsProductSays_AndLocksItsBuff()
        {
            Play p = InShop();
            Store.CompleteNextPurchase();
            p.Do("click Sprite IAP Buff 1");
            Assert.Equal(1f, Common.BUFF_SHOP_GOLD_BOOST);
            Assert.Contains("'Sprite IAP Buff 1' is disabled", p.Do("click Sprite IAP Buff 1"));

            Store.CompleteNextPurchase();
            p.Do("click Sprite IAP Limited 1");
            // Limited pack 1 grants 700 gems and 2 of gear ticket 4, advances the pointer to 1 and
            // disables itself. The gems are still 700 after Restart and Start, so the grant was
            // saved.
            Assert.Equal(700, Common.GEMSTONE);
            Assert.Equal(2, Common.GEAR_TICKET[4]);
            Assert.Equal(1, Common.SHOP_LIMITED_PTR);
            Assert.Contains("'Sprite IAP Limited 1' is disabled", p.Do("click Sprite IAP Limited 1"));

            p.Restart();
            p.Do("click Sprite Start");
            Assert.Equal(700, Common.GEMSTONE);
        }

        [Fact]
        public void ACloudSave_ThenARestore_BringTheSavedStateBack_OncePerSave()
        {
            Play p = Play.InTown();
            // A restore before any cloud save fails. After saving 42 gems and level 12, a restore
            // brings them back over the later 1 and 3 and reloads the town, and a second restore
            // from the same save is refused.
            Assert.Contains("Cloud load failed", p.Do("press Sprite Quit", "click Sprite CloudRestore", "click Sprite RecoveryConfirm"));
            Common.GEMSTONE = 42;
            Slot.LV = 12;
            Assert.Contains("Saved to the cloud", p.Do("press Sprite Quit", "click Sprite CloudSave"));
            Common.GEMSTONE = 1;
            Slot.LV = 3;
            p.Do("click Sprite CloudRestore");
            string restored = p.Do("click Sprite RecoveryConfirm", "wait 1");
            Assert.Contains("scene Scene Stage Town", restored);
            Assert.Equal(42, Common.GEMSTONE);
            Assert.Equal(12, Slot.LV);

            Assert.Contains("Oops! You do not use it now", p.Do("press Sprite Quit", "click Sprite CloudRestore", "click Sprite RecoveryConfirm"));
        }

        [Fact]
        public void Rankings_ReachTheLeaderboard()
        {
            Play p = Play.InTown();
            Assert.Contains("[game service] leaderboard empty", p.Do("press Sprite Rankings"));
        }

        [Fact]
        public void TheReviewPrompt_AtLevel10_OpensTheMarket()
        {
            Play p = Play.InStage1();
            Slot.LV = 9;
            // One XP short of the level-9 requirement, the boss kill lifts the character to level
            // 10, which raises the review prompt. Its Now button opens the market address.
            Slot.XP = Balance.CharacterRequiredXP() - 1;
            p.Do("walk Boss 1");
            Slot.ATK_FINAL = 100000;
            Assert.Contains("+ [panelAskReview]", p.Do("wait 8"));
            Assert.Contains("[open url] " + RzConst.MARKET_URL, p.Do("click Sprite AskReview Now"));
        }
    }
}
