/*
 * Holds eight sprite sets, one per selectable skin, plus a list of weapon sprites that Start loads
 * from Resources. updateSkin copies the ten sprites of one set into the ten body-part renderers.
 * updateWeapon swaps only the weapon renderer's sprite by index. The sets and renderers are
 * assigned in the Inspector, and listWeapons is filled only in Start, so Start must run before
 * updateWeapon.
 */
using UnityEngine;

public class CharacterSkinLoader : MonoBehaviour
{
    /// <summary>
    /// Each set needs at least ten sprites in the order shown. Index 0 goes to the head renderer, 1
    /// to the body, and 2 through 9 to the arm and leg renderers in that left/right, upper/lower
    /// order. A shorter array throws IndexOutOfRangeException when its skin is chosen.
    /// </summary>
    public Sprite[] sprChamp1;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    public Sprite[] sprChamp2;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    public Sprite[] sprChamp3;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    public Sprite[] sprChamp4;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2       
    public Sprite[] sprChamp5;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    public Sprite[] sprChamp6;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    public Sprite[] sprChamp7;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    public Sprite[] sprChamp8;//head,body,leftarm1,rightarm1,leftarm2,rightarm2,leftleg1,rightleg1,leftleg2,rightleg2
    /// <summary>
    /// Start overwrites this with the result of Resources.LoadAll, so anything assigned in the
    /// Inspector is replaced.
    /// </summary>
    public Sprite[] listWeapons;

    /// <summary>
    /// This renderer is changed only by Start and updateWeapon, never by updateSkin.
    /// </summary>
    public SpriteRenderer weaponRenderer;
    public SpriteRenderer headRenderer;
    public SpriteRenderer bodyRenderer;
    public SpriteRenderer leftArmUpper;
    public SpriteRenderer rightArmUpper;
    public SpriteRenderer leftArmLower;
    public SpriteRenderer rightArmLower;
    public SpriteRenderer leftLegUpper;
    public SpriteRenderer rightLegUpper;
    public SpriteRenderer leftLegLower;
    public SpriteRenderer rightLegLower;

    void Start()
    {
        // LoadAll returns every Sprite found at this path inside a Resources folder. If none is
        // found, the array is empty and the indexing below throws.
        listWeapons = Resources.LoadAll<Sprite>("Sprite/neosword");
        int weaponLevel = 0;
        for (int i = 0; i < 30; i++)
        {
        }
        // Shows the sprite at index 0 as the starting weapon.
        weaponRenderer.sprite = listWeapons[weaponLevel];
    }
    /// <summary>
    /// The index is used as given, so it must be between 0 and listWeapons.Length - 1. The
    /// post-increment runs after the read and changes only the parameter, so updateWeapon(3) shows
    /// listWeapons[3].
    /// </summary>
    public void updateWeapon(int weaponLevel = 0)
    {
        weaponRenderer.sprite = listWeapons[weaponLevel++];
    }
    /// <summary>
    /// An idx from 0 to 7 selects sprChamp(idx + 1); for example, updateSkin(2) applies sprChamp3.
    /// Any other value matches no case, and every renderer keeps its current sprite.
    /// </summary>
    public void updateSkin(int idx)
    {
        switch (idx)
        {
            // Every case sets all ten renderers, so no part of the previous skin remains visible.
            case 0:
                headRenderer.sprite = sprChamp1[0];
                bodyRenderer.sprite = sprChamp1[1];
                leftArmUpper.sprite = sprChamp1[2];
                rightArmUpper.sprite = sprChamp1[3];
                leftArmLower.sprite = sprChamp1[4];
                rightArmLower.sprite = sprChamp1[5];
                leftLegUpper.sprite = sprChamp1[6];
                rightLegUpper.sprite = sprChamp1[7];
                leftLegLower.sprite = sprChamp1[8];
                rightLegLower.sprite = sprChamp1[9];
                break;
            case 1:
                headRenderer.sprite = sprChamp2[0];
                bodyRenderer.sprite = sprChamp2[1];
                leftArmUpper.sprite = sprChamp2[2];
                rightArmUpper.sprite = sprChamp2[3];
                leftArmLower.sprite = sprChamp2[4];
                rightArmLower.sprite = sprChamp2[5];
                leftLegUpper.sprite = sprChamp2[6];
                rightLegUpper.sprite = sprChamp2[7];
                leftLegLower.sprite = sprChamp2[8];
                rightLegLower.sprite = sprChamp2[9];
                break;
            case 2:
                headRenderer.sprite = sprChamp3[0];
                bodyRenderer.sprite = sprChamp3[1];
                leftArmUpper.sprite = sprChamp3[2];
                rightArmUpper.sprite = sprChamp3[3];
                leftArmLower.sprite = sprChamp3[4];
                rightArmLower.sprite = sprChamp3[5];
                leftLegUpper.sprite = sprChamp3[6];
                rightLegUpper.sprite = sprChamp3[7];
                leftLegLower.sprite = sprChamp3[8];
                rightLegLower.sprite = sprChamp3[9];
                break;
            case 3:
                headRenderer.sprite = sprChamp4[0];
                bodyRenderer.sprite = sprChamp4[1];
                leftArmUpper.sprite = sprChamp4[2];
                rightArmUpper.sprite = sprChamp4[3];
                leftArmLower.sprite = sprChamp4[4];
                rightArmLower.sprite = sprChamp4[5];
                leftLegUpper.sprite = sprChamp4[6];
                rightLegUpper.sprite = sprChamp4[7];
                leftLegLower.sprite = sprChamp4[8];
                rightLegLower.sprite = sprChamp4[9];
                break;
            case 4:
                headRenderer.sprite = sprChamp5[0];
                bodyRenderer.sprite = sprChamp5[1];
                leftArmUpper.sprite = sprChamp5[2];
                rightArmUpper.sprite = sprChamp5[3];
                leftArmLower.sprite = sprChamp5[4];
                rightArmLower.sprite = sprChamp5[5];
                leftLegUpper.sprite = sprChamp5[6];
                rightLegUpper.sprite = sprChamp5[7];
                leftLegLower.sprite = sprChamp5[8];
                rightLegLower.sprite = sprChamp5[9];
                break;
            case 5:
                headRenderer.sprite = sprChamp6[0];
                bodyRenderer.sprite = sprChamp6[1];
                leftArmUpper.sprite = sprChamp6[2];
                rightArmUpper.sprite = sprChamp6[3];
                leftArmLower.sprite = sprChamp6[4];
                rightArmLower.sprite = sprChamp6[5];
                leftLegUpper.sprite = sprChamp6[6];
                rightLegUpper.sprite = sprChamp6[7];
                leftLegLower.sprite = sprChamp6[8];
                rightLegLower.sprite = sprChamp6[9];
                break;
            case 6:
                headRenderer.sprite = sprChamp7[0];
                bodyRenderer.sprite = sprChamp7[1];
                leftArmUpper.sprite = sprChamp7[2];
                rightArmUpper.sprite = sprChamp7[3];
                leftArmLower.sprite = sprChamp7[4];
                rightArmLower.sprite = sprChamp7[5];
                leftLegUpper.sprite = sprChamp7[6];
                rightLegUpper.sprite = sprChamp7[7];
                leftLegLower.sprite = sprChamp7[8];
                rightLegLower.sprite = sprChamp7[9];
                break;
            case 7:
                headRenderer.sprite = sprChamp8[0];
                bodyRenderer.sprite = sprChamp8[1];
                leftArmUpper.sprite = sprChamp8[2];
                rightArmUpper.sprite = sprChamp8[3];
                leftArmLower.sprite = sprChamp8[4];
                rightArmLower.sprite = sprChamp8[5];
                leftLegUpper.sprite = sprChamp8[6];
                rightLegUpper.sprite = sprChamp8[7];
                leftLegLower.sprite = sprChamp8[8];
                rightLegLower.sprite = sprChamp8[9];
                break;
        }
    }
}
