/*
 * Fills one postbox entry: SetItemDetails maps a numeric reward type to an icon sprite and a type
 * label, then writes the amount. Each case picks the label by Application.systemLanguage, Korean
 * text on Korean systems and English on every other language. Types 0 to 32 are handled; any other
 * value leaves the icon and type label as they were and only the amount changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class PostboxItem : MonoBehaviour 
{
    #region Fields
    public UISprite sprItemIcon;
    public UILabel lblItemType;
    public UILabel lblItemAmount;
    #endregion

    #region Methods
    /// <summary>
    /// itemType chooses the visuals and itemAmount only the number, so a reused entry given an
    /// unknown type keeps its previous icon and label.
    /// </summary>
    public void SetItemDetails(int itemType, int itemAmount){
        // Several icons are shared, leaving the label as the only difference: book_red serves
        // types 0, 8, 19 and 25, and letter1 serves types 3 through 6.
        switch (itemType){
            case 0:
                sprItemIcon.spriteName = "book_red";
				// Only SystemLanguage.Korean selects the Korean text; every other language gets
				// the English label.
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "레벨";
				} else {
                lblItemType.text = "LEVEL";
				}
                break;
            case 1:
                sprItemIcon.spriteName = "currency_goldcoin";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드";
				} else {
                lblItemType.text = "GOLD";
				}
                break;
            case 2:
                sprItemIcon.spriteName = "resource_bluecyan";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비";
				} else {
                lblItemType.text = "BLUE RUBY";
				}
                break;
            case 3:
                // Types 3 to 6 are the four LIMITED stages; they share one icon and differ only by
                // the stage number in the label.
                sprItemIcon.spriteName = "letter1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "한정판 1단계";
				} else {
					lblItemType.text = "LIMITED 1";
				}
                break;
            case 4:
                sprItemIcon.spriteName = "letter1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "한정판 2단계";
				} else {
					lblItemType.text = "LIMITED 2";
				}
                break;
            case 5:
                sprItemIcon.spriteName = "letter1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "한정판 3단계";
				} else {
					lblItemType.text = "LIMITED 3";
				}
                break;
            case 6:
                sprItemIcon.spriteName = "letter1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "한정판 4단계";
				} else {
					lblItemType.text = "LIMITED 4";
				}
                break;
            case 7:
                // Types 7 to 13 each get a distinct label; currency_goldstack and book_red used
                // here return later for research types.
                sprItemIcon.spriteName = "currency_goldstack";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "골드부스트";
				} else {
					lblItemType.text = "GOLD BOOST";
				}
                break;
            case 8:
                sprItemIcon.spriteName = "book_red";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "경험치부스트";
				} else {
					lblItemType.text = "XP BOOST";
				}
                break;
            case 9:
                // forge_tool1 for ATK BOOST is a different sprite from forge_icon_only used by
                // type 13.
                sprItemIcon.spriteName = "forge_tool1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "공격력부스트";
				} else {
					lblItemType.text = "ATK BOOST";
				}
                break;
			case 10:
                // blood_t_01 is shared with gold research 4 and ruby research 4.
                sprItemIcon.spriteName = "blood_t_01";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "적체력감소";
				} else {
					lblItemType.text = "ENEMY HP MINUS";
				}
                break;
			case 11:
                sprItemIcon.spriteName = "potion_sklyblue";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "게임속도 부스트";
				} else {
					lblItemType.text = "GAME SPEED BOOST";
				}
                break;
			case 12:
                sprItemIcon.spriteName = "potion_green";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "강화성공확률";
				} else {
					lblItemType.text = "UPGRADE RATE";
				}
                break;
			case 13:
                sprItemIcon.spriteName = "forge_icon_only";
				if (Application.systemLanguage == SystemLanguage.Korean) {
				    lblItemType.text = "재료획득2배";
				} else {
					lblItemType.text = "MATERIAL GAIN x2";
				}
                break;
			case 14:
				// Types 14 to 16 are the three ticket kinds and all use the box1 icon.
				sprItemIcon.spriteName = "box1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "전설뽑기권";
				} else {
					lblItemType.text = "LEGENDARY TICKET";
				}
				break;
			case 15:
				sprItemIcon.spriteName = "box1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "고대뽑기권";
				} else {
					lblItemType.text = "ANCIENT TICKET";
				}
				break;
			case 16:
				sprItemIcon.spriteName = "box1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "유물뽑기권";
				} else {
					lblItemType.text = "ARTIFACT TICKET";
				}
				break;
			case 17:
				// Type 17, SPECIAL GEAR, is the only type using chest_red.
				sprItemIcon.spriteName = "chest_red";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "특수장비상자";
				} else {
					lblItemType.text = "SPECIAL GEAR";
				}
				break;
			case 18:
				// Gold research 1 to 4 (types 18 to 21) and ruby research 1 to 4 (types 24 to 27)
				// use the same icon sequence: currency_goldstack, book_red, cup_t_01, blood_t_01.
				sprItemIcon.spriteName = "currency_goldstack";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드연구1";
				} else {
					lblItemType.text = "GOLD RESEARCH 1";
				}
				break;
			case 19:
				sprItemIcon.spriteName = "book_red";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드연구2";
				} else {
					lblItemType.text = "GOLD RESEARCH 2";
				}
				break;
			case 20:
				sprItemIcon.spriteName = "cup_t_01";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드연구3";
				} else {
					lblItemType.text = "GOLD RESEARCH 3";
				}
				break;
			case 21:
				sprItemIcon.spriteName = "blood_t_01";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드연구4";
				} else {
					lblItemType.text = "GOLD RESEARCH 4";
				}
				break;
			case 22:
				// Research level 5 uses sprite "27" and level 6 uses "28" in both series: types 22
				// and 23 for gold, 29 and 30 for ruby.
				sprItemIcon.spriteName = "27";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드연구5";
				} else {
					lblItemType.text = "GOLD RESEARCH 5";
				}
				break;
			case 23:
				sprItemIcon.spriteName = "28";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "골드연구6";
				} else {
					lblItemType.text = "GOLD RESEARCH 6";
				}
				break;
			case 24:
				sprItemIcon.spriteName = "currency_goldstack";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비연구1";
				} else {
					lblItemType.text = "RUBY RESEARCH 1";
				}
				break;
			case 25:
				sprItemIcon.spriteName = "book_red";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비연구2";
				} else {
					lblItemType.text = "RUBY RESEARCH 2";
				}
				break;
			case 26:
				sprItemIcon.spriteName = "cup_t_01";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비연구3";
				} else {
					lblItemType.text = "RUBY RESEARCH 3";
				}
				break;
			case 27:
				sprItemIcon.spriteName = "blood_t_01";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비연구4";
				} else {
					lblItemType.text = "RUBY RESEARCH 4";
				}
				break;
			case 28:
				// Type 28 sits between ruby research 4 and 5, so the ruby series runs 24 to 27 and
				// then 29 to 30.
				sprItemIcon.spriteName = "cr_t_02";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "개발자코드";
				} else {
					lblItemType.text = "DEVELOPER CODE";
				}
				break;
			case 29:
				sprItemIcon.spriteName = "27";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비연구5";
				} else {
					lblItemType.text = "RUBY RESEARCH 5";
				}
				break;
			case 30:
				sprItemIcon.spriteName = "28";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "루비연구6";
				} else {
					lblItemType.text = "RUBY RESEARCH 6";
				}
				break;
			case 31:
				// Types 31 and 32 are the two material kinds, each with its own icon.
				sprItemIcon.spriteName = "leaf1";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "고대 재료";
				} else {
					lblItemType.text = "ANCIENT MATERIAL";
				}
				break;
			case 32:
				sprItemIcon.spriteName = "resource_pinkpurple";
				if (Application.systemLanguage == SystemLanguage.Korean) {
					lblItemType.text = "유물 재료";
				} else {
					lblItemType.text = "ARTIFACT MATERIAL";
				}
				break;
        }
        // N0 adds group separators and drops decimals using the current culture, so 1234567 shows
        // as "1,234,567" under an English culture.
        lblItemAmount.text = string.Format("{0:N0}", itemAmount);
    }
    #endregion
}
