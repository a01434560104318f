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
    /// the class's range; it has one attribute per class step, and weapons an attack speed.
    /// </summary>
    public EquipInInven NewGear(string eqCode, int requiredLv)
    {
        int type = int.Parse(eqCode[2].ToString(), System.Globalization.NumberStyles.HexNumber);
        int eClass = int.Parse(eqCode[3].ToString());
        int statType = type == RzConst.EQUIP_TYPE.LEFT || type == RzConst.EQUIP_TYPE.RIGHT ? 0 : 1;
        int statValue = (int)Balance.GetSuitableValue(RzConst.STAT_DROP_BEGIN[statType, eClass], RzConst.STAT_DROP_END[statType, eClass], requiredLv);
        int[] attrType = new int[5];
        float[] attrValue = new float[5];
        for (int i = 0; i < System.Math.Min(eClass, 5); i++)
        {
            attrType[i] = Random.Range(2, 17);
            attrValue[i] = (int)Balance.GetSuitableValue(1, 20, requiredLv);
        }
        EquipInInven gear = new EquipInInven();
        gear.SetItemDetails(eqCode, 0, Balance.GetGold_Sell(requiredLv, 0, eClass), statType, statValue, attrType[0], attrValue[0], requiredLv,
            attrType[1], attrValue[1], attrType[2], attrValue[2], attrType[3], attrValue[3], attrType[4], attrValue[4],
            statType == 0 ? Balance.Get_AtkSpd_ByGearClass(eClass) : 0);
        return gear;
    }
}
