/*
 * Displays one equipment slot and, when clicked, publishes that item as the current selection.
 * SetItemDetails builds an equipment code from type, class and icon index, picks the icon atlas
 * and frame sprite from it, and stores the stats in public fields. OnClick later reads those same
 * fields, so SetItemDetails must run first or the click sends default zeros and a null code. The
 * click hands the item to ScenePlayUI, mirrors it into RzConst's static selectedEQItem fields and
 * opens a panel chosen by RzConst.IsSharedStorage.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EQItem : MonoBehaviour 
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
        // The code is "eq", then type in lowercase hex, class in decimal and icon index padded to
        // three digits: type 10, class 3, icon 7 gives "eqa3007". EquipInInven reads it back by
        // character position, which only lines up while type is 0 to 15 and class is a single
        // digit.
        string eqCode = string.Format ("eq{0:x}{1}{2:000}", type, eClass, iconIdx);

		// Types 6 and up take their icon from GearAtlasII, lower types from GearAtlasI; the sprite
		// name is the same code either way.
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

		// The frame is read at index Class + 1, so class 0 reads entry 1 of EquipClassFrame.
		string classSprite = RzConst.EquipClassFrame[Class + 1];

		// A code listed anywhere in the 6 by 8 SET_EQCODE table overrides the class frame with
		// slot_7; the scan does not stop at a match, which only repeats the same assignment.
		for(int j=0; j<6; j++){
			for(int i=0; i<8; i++){
				if(RzConst.SET_EQCODE[j,i] == eqCode){
					classSprite = "slot_7"; 
				}
			}
		}

		sprEQItemClass.spriteName = classSprite;

		// Upgrade level 0 leaves the label blank; level 5 shows "+5".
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
			// CurrentEQItem gets the code first, then the stored fields in SetItemDetails'
			// parameter order with the icon index left out.
			Debug.LogFormat ("EQItem - Onclick - EQCODE : {0}", currentEQCode);
			// 인벤토리는 닫아두더라도 그 정보는 중간 매개체로 이용해야 하므로 보관 필요
			Singleton<ScenePlayUI>.Instance.CurrentEQItem (currentEQCode, Class, UpgLv, Type, Price, StatType, StatValue, AttrType1, AttrValue1, Extra, AttrType2, AttrValue2, AttrType3, AttrValue3, AttrType4, AttrValue4, AttrType5, AttrValue5, AtkSpd);

			Singleton<ScenePlayUI>.Instance.TogglePanelInvenRGear (true);

			// The RzConst selection is written after ScenePlayUI has been handed the item and the
			// right gear panel has been opened.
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

			// Shared storage opens the left gear panel through TogglePanelInvenLGearDO; otherwise
			// OpenInvenLToo is called.
			if (RzConst.IsSharedStorage) {
				Singleton<ScenePlayUI>.Instance.TogglePanelInvenLGearDO ();
			} else {
				Singleton<ScenePlayUI>.Instance.OpenInvenLToo();
			}
				
    }
}
