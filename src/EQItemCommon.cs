/*
 * Shows an equipment slot the same way EQItem does, with an identical SetItemDetails, but its
 * click only records the item as the current selection. OnClick copies the fields SetItemDetails
 * stored into RzConst's static selectedEQItem fields, then calls the parameterless
 * CurrentEQItemInvenCommon on ScenePlayUI, and in shared storage mode also calls
 * TogglePanelInvenRGearDO. Without a prior SetItemDetails the click records default zeros and a
 * null code.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EQItemCommon : MonoBehaviour 
{
    #region Fields
    public int Type;
    public int UpgLv;
    public int Class;
    public int StatType;
    public int StatValue;

    public int AttrType1;
    public int AttrType2;
    public int AttrType3;
    public int AttrType4;
    public int AttrType5;
    public int IconIdx;

    public int Extra;
    public int AtkSpd;

    public float AttrValue1;
    public float AttrValue2;
    public float AttrValue3;
    public float AttrValue4;
    public float AttrValue5;

    public long Price;

    public UISprite sprEQItemIcon;
    public UISprite sprEQItemClass;
    public UILabel lblEQItemUpg;

  	public UIAtlas GearAtlasI, GearAtlasII;

    public string currentEQCode;
    #endregion

    public void SetItemDetails(int eClass, int upgLv, int type, long price, int statType, int statValue, int attrType1, float attrValue1, int iconIdx, int extra, int attrType2, float attrValue2, int attrType3, float attrValue3, int attrType4, float attrValue4, int attrType5, float attrValue5, int atkspd){
        // Same layout as EQItem: type 12, class 0, icon 45 gives "eqc0045", and types 6 and up use
        // GearAtlasII.
        string eqCode = string.Format ("eq{0:x}{1}{2:000}", type, eClass, iconIdx);

		if (type >= 6) 
		{
        	sprEQItemIcon.atlas = GearAtlasII;
        	sprEQItemIcon.spriteName = eqCode;
		} 
		else 
		{
			sprEQItemIcon.atlas = GearAtlasI;
			sprEQItemIcon.spriteName = eqCode;
		}

		currentEQCode = eqCode;

		Class = eClass;

		// The frame comes from EquipClassFrame at Class + 1 unless the code appears in SET_EQCODE,
		// which forces slot_7.
		string classSprite = RzConst.EquipClassFrame[Class + 1];

		for(int j=0; j<6; j++){
			for(int i=0; i<8; i++){
				if(RzConst.SET_EQCODE[j,i] == eqCode){
					classSprite = "slot_7"; 
				}
			}
		}

		sprEQItemClass.spriteName = classSprite;

		// Level 0 shows no text; any other level is shown with a leading plus.
		if (upgLv == 0) {
			lblEQItemUpg.text = string.Empty;
		} else
			lblEQItemUpg.text = "+" + upgLv;

		UpgLv = upgLv;
		Type = type;

        Price = price;

		StatType = statType;
		StatValue = statValue;

		AttrType1 = attrType1;
		AttrValue1 = attrValue1;

		AttrType2 = attrType2;
		AttrValue2 = attrValue2;

		AttrType3 = attrType3;
		AttrValue3 = attrValue3;

		AttrType4 = attrType4;
		AttrValue4 = attrValue4;

		AttrType5 = attrType5;
		AttrValue5 = attrValue5;

		Extra = extra;

		AtkSpd = atkspd;
    }

    void OnClick()
    {
				// Every selection field is written before ScenePlayUI is called, so the selection
				// is complete when CurrentEQItemInvenCommon runs; unlike EQItem, no argument list
				// carries the item.
				RzConst.selectedEQItemEquipCode = currentEQCode;
				RzConst.selectedEQItemStatType = StatType;
				RzConst.selectedEQItemStatValue = StatValue;
				RzConst.selectedEQItemClass = Class;

				RzConst.selectedEQItemType = Type;
				RzConst.selectedEQItemUpgLv = UpgLv;
				Debug.Log ("SelectedEQItemUpgLv : " + UpgLv);
				RzConst.selectedEQItemPrice = Price;

				RzConst.selectedEQItemAttrType1 = AttrType1;
				RzConst.selectedEQItemAttrValue1 = AttrValue1;

				RzConst.selectedEQItemAttrType2 = AttrType2;
				RzConst.selectedEQItemAttrValue2 = AttrValue2;

				RzConst.selectedEQItemAttrType3 = AttrType3;
				RzConst.selectedEQItemAttrValue3 = AttrValue3;

				RzConst.selectedEQItemAttrType4 = AttrType4;
				RzConst.selectedEQItemAttrValue4 = AttrValue4;

				RzConst.selectedEQItemAttrType5 = AttrType5;
				RzConst.selectedEQItemAttrValue5 = AttrValue5;

				RzConst.selectedEQItemExtra = Extra;
				RzConst.selectedEQItemAtkSpd = AtkSpd;

				Singleton<ScenePlayUI>.Instance.CurrentEQItemInvenCommon ();

				// Without shared storage no panel is toggled here.
				if(RzConst.IsSharedStorage){
					Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGearDO();
				}
    }
}
