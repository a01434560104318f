/*
 * Sends purchases and restores to the store and turns each product id it reports into rewards.
 * Product ids are the PRODUCT_NAME names in lower case, and incoming ids are parsed back
 * case-insensitively, so enum member names and store ids must stay in step. Grant is shared by
 * purchase success and restore; it changes ScenePlayUI and RzkCommon values, refreshes the IAP
 * buttons and saves.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The game's in-app purchases over the store: each product grants what the shop's labels say,
/// saved at once.
/// </summary>
public class RzIAP : Singleton<RzIAP>, IStoreListener
{
    /// <summary>
    /// The order matters: Grant compares members by value, treating everything up to RUBY_33000 as
    /// ruby packs indexing RUBY_PACK, LIMITED_STEP1 to LIMITED_STEP4 as tiers, and the rest as
    /// buffs.
    /// </summary>
    public enum PRODUCT_NAME
    {
        RUBY_2200,
        RUBY_5500,
        RUBY_11000,
        RUBY_22000,
        RUBY_33000,
        LIMITED_STEP1,
        LIMITED_STEP2,
        LIMITED_STEP3,
        LIMITED_STEP4,
        BUFF1,
        BUFF2,
        BUFF3,
        BUFF4,
        BUFF5,
        BUFF6,
        BUFF7
    }

    public void BuyProductID(PRODUCT_NAME productName)
    {
        Store.InitiatePurchase(productName.ToString().ToLowerInvariant(), this);
    }

    public void RestorePurchases()
    {
        Store.RestoreTransactions(restored =>
        {
            foreach (string productId in restored)
            {
                // An id that is not a PRODUCT_NAME makes Enum.Parse throw, ending the loop before
                // the toast is shown.
                Grant(Enum.Parse<PRODUCT_NAME>(productId, true));
            }
            Singleton<ScenePlayUI>.Instance.TogglePanelToast(true, "복원된 구매가 " + restored.Count + "건 있습니다", "Purchases restored: " + restored.Count,
                "คืนการซื้อ: " + restored.Count, "Pembelian dipulihkan: " + restored.Count, "已恢復購買: " + restored.Count);
        });
    }

    public void OnPurchaseSucceeded(string productId)
    {
        Grant(Enum.Parse<PRODUCT_NAME>(productId, true));
        Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_EARN);
        Singleton<ScenePlayUI>.Instance.TogglePanelToast(true, "구매해 주셔서 감사합니다", "Thank you for your purchase", "ขอบคุณสำหรับการซื้อ", "Terima kasih atas pembelian Anda", "感謝您的購買");
    }

    public void OnPurchaseFailed(string productId, PurchaseFailureReason reason)
    {
        Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
        Singleton<ScenePlayUI>.Instance.TogglePanelToast(true, "구매하지 못했습니다", "Purchase failed: " + reason, "การซื้อล้มเหลว", "Pembelian gagal", "購買失敗");
    }

    // Rubies of the five packs, and of the four limited tiers with their gear tickets.
    private static readonly int[] RUBY_PACK = { 150, 400, 900, 2200, 4500 };
    private static readonly int[] LIMITED_RUBY = { 700, 1000, 1500, 2000 };
    private static readonly int[] LIMITED_TICKETS = { 2, 3, 2, 3 };

    /// <summary>
    /// Rubies (the last pack with 5 artifact tickets); a limited tier with its ancient or artifact
    /// tickets, opening the next tier; a permanent buff.
    /// </summary>
    private void Grant(PRODUCT_NAME product)
    {
        ScenePlayUI ui = Singleton<ScenePlayUI>.Instance;
        RzkCommon common = Singleton<RzkCommon>.Instance;
        if (product <= PRODUCT_NAME.RUBY_33000)
        {
            // Example: RUBY_5500 has value 1, so it adds RUBY_PACK[1] = 400 rubies.
            ui.AddRuby(RUBY_PACK[(int)product]);
            if (product == PRODUCT_NAME.RUBY_33000)
            {
                ui.AddGearTicket(5, 5);
            }
        }
        else if (product <= PRODUCT_NAME.LIMITED_STEP4)
        {
            // Tier is 0 to 3; for LIMITED_STEP3 it is 2, giving LIMITED_RUBY[2] = 1500 rubies and
            // LIMITED_TICKETS[2] = 2 tickets with second argument 5 (tiers 0 and 1 pass 4), and
            // SHOP_LIMITED_PTR becomes 3.
            int tier = product - PRODUCT_NAME.LIMITED_STEP1;
            ui.AddRuby(LIMITED_RUBY[tier]);
            ui.AddGearTicket(LIMITED_TICKETS[tier], tier < 2 ? 4 : 5);
            common.SHOP_LIMITED_PTR = tier + 1;
        }
        else
        {
            switch (product)
            {
            case PRODUCT_NAME.BUFF1:
                common.BUFF_SHOP_GOLD_BOOST = 1f;
                break;
            case PRODUCT_NAME.BUFF2:
                common.BUFF_SHOP_XP_BOOST = 1;
                break;
            case PRODUCT_NAME.BUFF3:
                common.BUFF_SHOP_ATK_BOOST = 30;
                break;
            case PRODUCT_NAME.BUFF4:
                common.BUFF_SHOP_HPMAX_BOOST = 30;
                // Only the max HP buff recomputes the final stats here.
                ui.CalcFinalStats();
                break;
            case PRODUCT_NAME.BUFF5:
                common.SPECIAL_BUFF_CLK = 50;
                break;
            case PRODUCT_NAME.BUFF6:
                common.SPECIAL_BUFF_UPGRATE = 25;
                break;
            case PRODUCT_NAME.BUFF7:
                common.SPECIAL_BUFF_MATRATE = 35;
                break;
            }
        }
        // Runs after every branch, so the buttons are refreshed and the grant is saved once for
        // each product granted.
        ui.LoadIAPButtonEnablability();
        common.Save();
    }
}
