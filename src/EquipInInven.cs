/*
 * Serializable record of one stored equipment piece. SetItemDetails splits an equipment code back
 * into type, class and icon index by character position and copies the remaining stats from its
 * arguments, most of which default to 0.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EquipInInven//핵심의 원본 데이터
{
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


    public void SetItemDetails(string equipCode, int upgLv, long price, int statType, int statValue, int attrType1, float attrValue1, int extra, int attrType2 = 0, float attrValue2 = 0, int attrType3 = 0, float attrValue3 = 0, int attrType4 = 0, float attrValue4 = 0, int attrType5 = 0, float attrValue5 = 0, int atkspd = 0){

		// The "empty" code only sets Type to -1 and leaves every other field as it was.
		if (equipCode.Equals ("empty")) {
			Type = -1;
		}
		else{
			// For "eqa3007", character 2 'a' parsed as hex gives Type 10 and character 3 gives
			// Class 3; a character that is not a digit makes int.Parse throw.
			Type = int.Parse (equipCode[2].ToString(),System.Globalization.NumberStyles.HexNumber);

			Debug.Log ("EquipInven - SetItemDetails: " + Type + ", hex: " + equipCode[2] + ", code : " + equipCode);
			UpgLv = upgLv;
			Class = int.Parse (equipCode [3].ToString ());
			Price = price;

			StatType = statType;
			StatValue = statValue;

			AttrType1 = attrType1;
			AttrValue1 = attrValue1;

			// Everything after the first four characters is the icon index: "007" gives 7.
			IconIdx = int.Parse (equipCode.Remove (0, 4));

			Extra = extra;

			AttrType2 = attrType2;
			AttrValue2 = attrValue2;

			AttrType3 = attrType3;
			AttrValue3 = attrValue3;

			AttrType4 = attrType4;
			AttrValue4 = attrValue4;

			AttrType5 = attrType5;
			AttrValue5 = attrValue5;
		
			AtkSpd = atkspd;
		}
    }
}
