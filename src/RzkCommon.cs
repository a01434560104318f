using System;
using UnityEngine;

/// <summary>
/// Account-wide data that every character slot shares, kept in an encrypted save file.
/// </summary>
public class RzkCommon : Singleton<RzkCommon>
{
    private const string SAVE_KEY = "TH3D4RK_COMMON";

    public int ANY_JOB;
    public int CURSE;
    public long GOLD;
    public int GEMSTONE;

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
