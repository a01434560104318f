using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Account-wide data that every character slot shares, kept in an encrypted save file. The field
/// values are those of a new account.
/// </summary>
public class RzkCommon : Singleton<RzkCommon>
{
    private const string SAVE_KEY = "TH3D4RK_COMMON";

    public long GOLD;
    public int GEMSTONE;
    public int MASK;
    public int KEY;
    public int BONE;
    public int POTION = 2;
    public int POTION_MAX = 2;
    public int[] Material = new int[7];
    public int[] GEAR_TICKET = new int[6];
    public int[] SPECIALMASK = new int[10];
    // The shared storage.
    public List<EquipInInven> lstEquipSpace = new List<EquipInInven>();

    public int ANY_JOB;
    public int CURSE;
    public int ARTISAN_LV;
    public int MAZE_SUCCESS;
    public int WORLDRANK_TIER;
    public bool HUD_BUTTONS_HIDDEN;
    public bool[] THEDARK_OPEN = new bool[30];
    public int[] QUEST_LV = new int[16];
    public int[] QUEST_VALUE = new int[16];
    public int[] GoldResearchLv = new int[6];
    public int[] RubyResearchLv = new int[6];
    // Hints and event flags already seen.
    public int[] K0PN = new int[3];
    public bool EVENT_LETTER_ON;
    public bool[] EVENT_LETTER = new bool[7];

    // What the shop has sold: the next limited pack and the buffs.
    public int SHOP_LIMITED_PTR;
    public float BUFF_SHOP_GOLD_BOOST;
    public int BUFF_SHOP_XP_BOOST;
    public int BUFF_SHOP_ATK_BOOST;
    public int BUFF_SHOP_HPMAX_BOOST;
    public int SPECIAL_BUFF_CLK;
    public int SPECIAL_BUFF_UPGRATE;
    public int SPECIAL_BUFF_MATRATE;
    public float SPECIAL_BUFF_EXP;

    public void Save()
    {
        FileManager.JsonSaveData(SAVE_KEY, this);
    }

    public void Load()
    {
        FileManager.JsonOverwrite(SAVE_KEY, this);
    }

    /// <summary>
    /// Stores this data and the current slot in the cloud, where RzSocial.LoadFromCloud finds it.
    /// </summary>
    public void SaveToCloud()
    {
        CloudData data = new CloudData();
        data.SLOT = Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT;
        data.COMMON = JsonUtility.ToJson(this);
        data.SLOT_DATA = JsonUtility.ToJson(Singleton<RzkSlot>.Instance);
        RzSocial.SaveToCloud(0, JsonUtility.ToJson(data));
    }

    [Serializable]
    public class CloudData
    {
        public int SLOT;
        public string COMMON;
        public string SLOT_DATA;
    }
}
