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

}
