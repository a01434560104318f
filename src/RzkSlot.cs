using UnityEngine;

/// <summary>
/// The data of one character slot, saved under the slot's key ("TH3D4RK_SLOT_1" to "_4").
/// </summary>
public class RzkSlot : Singleton<RzkSlot>
{
    public string NAME = string.Empty;

    // A new slot starts from the values this object had when it was made.
    private string defaults;

    private void Awake()
    {
        defaults = JsonUtility.ToJson(this);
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
