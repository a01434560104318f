using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The data of one character slot, saved under the slot's key ("TH3D4RK_SLOT_1" to "_4"). The
/// field values are those of a new character.
/// </summary>
public class RzkSlot : Singleton<RzkSlot>
{
    public string NAME = string.Empty;
    public int LV = 1;
    public long XP;
    public long HP = 130;
    public long MP = 50;
    public int[] Material = new int[7];
    // The bag, and the worn gear by slot (the gear type); an empty slot has type -1.
    public List<EquipInInven> lstEquipInvenR = new List<EquipInInven>();
    public List<EquipInInven> lstEquipInvenL = Enumerable.Range(0, 12).Select(i => EmptySlot()).ToList();
    public int[] SET_COUNT = new int[6];
    // Chosen skill of each colour (index 0 passive, then blue, green, purple, red); a new
    // character has the first of each colour.
    public int[] SELECTED_SKILL_IDX = { 0, 1, 1, 1, 1 };
    // The three devils of the awakening challenge, and the awakening of each character.
    public bool[] DEVIL_HUNTED = new bool[3];
    public int CAT_JOB;
    public int KNIGHT_JOB;
    public int WIZARD_JOB;

    // Final stats from the level and the equipped gear.
    public int MAIN_STAT = 10;
    public long ATK_FINAL = 10;
    public int DEF_FINAL = 5;
    public int HPMAX_FINAL = 130;
    public long MPMAX_FINAL = 50;
    public float DODGE_FINAL = 1000f;
    public float LUCK_FINAL;
    public int ATTACK_SPEED_FINAL = 20;
    public int PASSIVE_MANA_REDUCE;
    public float EQUIP_ATTR_GOLD_BOOST, EQUIP_ATTR_XP_BOOST;
    public int EQUIP_ATTR_CLK, EQUIP_ATTR_UPGRATE, EQUIP_ATTR_MATRATE;
    public float EQUIP_ATTR_SKILL_BLUE1, EQUIP_ATTR_SKILL_BLUE2, EQUIP_ATTR_SKILL_BLUE3, EQUIP_ATTR_SKILL_BLUE4;
    public float EQUIP_ATTR_SKILL_GREEN1, EQUIP_ATTR_SKILL_GREEN2, EQUIP_ATTR_SKILL_GREEN3, EQUIP_ATTR_SKILL_GREEN4;
    public float EQUIP_ATTR_SKILL_PURPLE1, EQUIP_ATTR_SKILL_PURPLE2, EQUIP_ATTR_SKILL_PURPLE3, EQUIP_ATTR_SKILL_PURPLE4;
    public float EQUIP_ATTR_SKILL_RED1, EQUIP_ATTR_SKILL_RED2, EQUIP_ATTR_SKILL_RED3, EQUIP_ATTR_SKILL_RED4;

    // The world map and its difficulty.
    public bool[] WORLDMAP_UNLOCK = new bool[5];
    public int[] BOSS_HUNTER_QUEST = new int[5];
    public int CURRENT_DIFF_HUNTER;
    public int CURRENT_DIFF_DD;
    public float DIFF_BUFF_GOLD_BOOST;
    public float DIFF_BUFF_XP_BOOST;
    public float DIFF_BUFF_LUCK_BOOST;
    public float DIFF_STAT_MOB_HP = 1f;
    public float DIFF_STAT_MOB_ATK = 1f;

    // The zone walked in and the monster fought.
    public int ZoneLv;
    public int MobLV;
    public long MobHP;
    public float MobTarget;
    public int CloudCheck;

    // A new slot starts from the values this object had when it was made.
    private string defaults;

    private void Awake()
    {
        defaults = JsonUtility.ToJson(this);
    }

    public static EquipInInven EmptySlot()
    {
        EquipInInven empty = new EquipInInven();
        empty.SetItemDetails("empty", 0, 0, 0, 0, 0, 0, 0);
        return empty;
    }

    public void Save(string key)
    {
        FileManager.JsonSaveData(key, this);
    }

    public void Load(string key)
    {
        JsonUtility.FromJsonOverwrite(defaults, this);
        FileManager.JsonOverwrite(key, this);
    }
}
