using nk_tool;
using UnityEngine;

public partial class ScenePlayUI : Singleton<ScenePlayUI>
{
    public void LoadInvenRGears()
    {
        for (var i = 0; i < rzkSlot.lstEquipInvenR.Count; i++)
        {
            // One icon per entry, in list order, so icon i and lstEQItemR[i] match the entry at
            // index i. An empty list adds nothing.
            GameObject go = NGUITools.AddChild(uiGridInvenR.gameObject, goEquipIcon);
            go.SetActive(true);
            var gearItem = go.GetComponent<EQItem>();
            var ei = rzkSlot.lstEquipInvenR[i];
            gearItem.SetItemDetails(ei.Class,ei.UpgLv,ei.Type,ei.Price,ei.StatType,ei.StatValue,ei.AttrType1,ei.AttrValue1,ei.IconIdx,ei.Extra,ei.AttrType2,ei.AttrValue2,ei.AttrType3,ei.AttrValue3,ei.AttrType4,ei.AttrValue4,ei.AttrType5,ei.AttrValue5,ei.AtkSpd);
            lstEQItemR.Add(gearItem);
        }

        // Reposition runs after all icons are added so the grid lays out the full set once; icons
        // added by AddChild are not arranged until this call.
        uiGridInvenR.Reposition();



        // The shared storage grid is filled the same way, using its own prefab and component type.
        for (var i = 0; i < rzkCommon.lstEquipSpace.Count; i++)
        {
            GameObject go = NGUITools.AddChild(uiGridInvenCommon.gameObject, goEquipIconCommon);
            go.SetActive(true);
            var gearItem = go.GetComponent<EQItemCommon>();
            var ei = rzkCommon.lstEquipSpace[i];
            gearItem.SetItemDetails(ei.Class,ei.UpgLv,ei.Type,ei.Price,ei.StatType,ei.StatValue,ei.AttrType1,ei.AttrValue1,ei.IconIdx,ei.Extra,ei.AttrType2,ei.AttrValue2,ei.AttrType3,ei.AttrValue3,ei.AttrType4,ei.AttrValue4,ei.AttrType5,ei.AttrValue5,ei.AtkSpd);
            lstEQItemCommon.Add(gearItem);
        }

        uiGridInvenCommon.Reposition();
    }


    private const int INVEN_R_MAX = 60;

    public bool IsInventoryFull()
    {
        return rzkSlot.lstEquipInvenR.Count >= INVEN_R_MAX;
    }

    /// <summary>
    /// Lays the bag and the storage out again after their lists changed.
    /// </summary>
    public void ReloadInvenGears()
    {
        foreach (UIGrid grid in new[] { uiGridInvenR, uiGridInvenCommon })
        {
            while (grid.transform.childCount > 0)
            {
                GameObject icon = grid.transform.GetChild(0).gameObject;
                icon.transform.SetParent(null, false);
                GameObjectUtil.Destroy(icon);
            }
        }
        lstEQItemR.Clear();
        lstEQItemCommon.Clear();
        LoadInvenRGears();
    }

    /// <summary>
    /// A new gear of the code for the required level: weapons deal damage and armor protects, by
    /// the class's range; weapons have an attack speed.
    /// </summary>
    public EquipInInven NewGear(string eqCode, int requiredLv)
    {
        // The code gives the type and class, as SetItemDetails reads them.
        EquipInInven gear = new EquipInInven();
        gear.SetItemDetails(eqCode, 0, 0, 0, 0, 0, 0, requiredLv);
        gear.StatType = gear.Type == RzConst.EQUIP_TYPE.LEFT || gear.Type == RzConst.EQUIP_TYPE.RIGHT ? 0 : 1;
        gear.StatValue = (int)Balance.GetSuitableValue(RzConst.STAT_DROP_BEGIN[gear.StatType, gear.Class], RzConst.STAT_DROP_END[gear.StatType, gear.Class], requiredLv);
        gear.Price = Balance.GetGold_Sell(requiredLv, 0, gear.Class);
        gear.AtkSpd = gear.StatType == 0 ? Balance.Get_AtkSpd_ByGearClass(gear.Class) : 0;
        RollAttributes(gear);
        return gear;
    }

    private static readonly int[] FinalStatRows = { 2, 3, 4, 5, 8, 10, 11, 15, 16 };

    /// <summary>
    /// One attribute per class step (up to five), each a row of the character info that a final
    /// stat takes, with a value by the gear's level.
    /// </summary>
    public void RollAttributes(EquipInInven gear)
    {
        int[] types = new int[5];
        float[] values = new float[5];
        for (int i = 0; i < System.Math.Min(gear.Class, 5); i++)
        {
            types[i] = FinalStatRows[Random.Range(0, FinalStatRows.Length)];
            values[i] = (int)Balance.GetSuitableValue(1, 20, gear.Extra);
        }
        gear.AttrType1 = types[0]; gear.AttrValue1 = values[0];
        gear.AttrType2 = types[1]; gear.AttrValue2 = values[1];
        gear.AttrType3 = types[2]; gear.AttrValue3 = values[2];
        gear.AttrType4 = types[3]; gear.AttrValue4 = values[3];
        gear.AttrType5 = types[4]; gear.AttrValue5 = values[4];
    }

    // The parts that the part collector's levels name: main weapon, sub weapon, belt, gloves, ring,
    // pendant.
    private static readonly int[] QuestParts = { RzConst.EQUIP_TYPE.LEFT, RzConst.EQUIP_TYPE.RIGHT, RzConst.EQUIP_TYPE.PANTS,
        RzConst.EQUIP_TYPE.GLOVES, RzConst.EQUIP_TYPE.RING, RzConst.EQUIP_TYPE.NECKLACE };

    /// <summary>
    /// A new gear of the code goes to the bottom of the bag; it counts for the collector quests when
    /// it is of the part and the class that their levels name.
    /// </summary>
    private void AddGear(string eqCode)
    {
        EquipInInven gear = NewGear(eqCode, rzkSlot.LV);
        rzkSlot.lstEquipInvenR.Add(gear);
        if (rzkCommon.QUEST_LV[1] < QuestParts.Length && gear.Type == QuestParts[rzkCommon.QUEST_LV[1]])
        {
            AddQuestValue(1, 1);
        }
        if (gear.Class == rzkCommon.QUEST_LV[2])
        {
            AddQuestValue(2, 1);
        }
        ReloadInvenGears();
        EnableInventoryRNButton(true);
    }

    /// <summary>
    /// A chest: Box1 to Box6 hold a gear of at least their class (0 to 5) and some gold; the red box
    /// holds rubies.
    /// </summary>
    public void DoBoxOpen(int boxIdx)
    {
        Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.EVENT2);
        if (boxIdx == 6)
        {
            AddRuby(10);
            myAHL.showGemPlus(10);
            return;
        }
        AddGold(Balance.GetGold_Standard());
        AddGear(Balance.PickGear(boxIdx));
    }

    /// <summary>
    /// A gear ticket of a class gives a gear of at least that class, past the level caps.
    /// </summary>
    public void NPCWheelCommit(int idx, bool ticketUse)
    {
        if (rzkCommon.GEAR_TICKET[idx] < 1 || IsInventoryFull())
        {
            Singleton<ScenePlaySFX>.Instance.Play_VOICE(IsInventoryFull() ? RzConst.VOICE_TAG.INVENTORY_IS_FULL : RzConst.VOICE_TAG.NEGATIVE_F);
            TogglePanelToast(true, "뽑기권이 없습니다", "No ticket of this class", "ไม่มีตั๋ว", "Tidak ada tiket", "沒有票");
            return;
        }
        AddGearTicket(-1, idx);
        AddGear(Balance.PickGear(idx, ticketUse));
        TogglePanelNPCWheel(true);
    }

    /// <summary>
    /// Rubies instead of a ticket: 30 for uncommon or better, 50 for rare or better.
    /// </summary>
    public void NPCWheelCommitRuby(int minClass, int priceIdx)
    {
        if (IsInventoryFull())
        {
            Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.INVENTORY_IS_FULL);
            return;
        }
        if (SpendRuby(new[] { 30, 50 }[priceIdx]))
        {
            AddGear(Balance.PickGear(minClass, true));
        }
    }
}
