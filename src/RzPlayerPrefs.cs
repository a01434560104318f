/*
 * Keeps the player's current slot, character, stage, zone and option flags as public fields on a
 * singleton, and copies them to and from ObscuredPrefs. LoadPrefs reads all twelve keys, using a
 * fallback value for any key never stored. SavePrefs writes the same keys back and then flushes
 * them. Other code reads and edits the fields directly, so a change is kept across runs only after
 * SavePrefs is called.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class RzPlayerPrefs : Singleton<RzPlayerPrefs>
{
    /// <summary>
    /// RzSceneManager uses this to pick the slot save key: values 1 to 4 each get their own key,
    /// and any other value falls back to slot 1's key.
    /// </summary>
    public int CURRENT_SLOT;
    public int CURRENT_CHAR_STAT_TYPE;
    public int CURRENT_CHAR_IDX;
    /// <summary>
    /// Set to 0 when returning to the lobby, and set to the requested index when a stage is loaded.
    /// </summary>
    public int CURRENT_STAGE_IDX;
    public int PREV_STAGE_IDX;
    public int CURRENT_ZONE_LEVEL;
    public bool IS_BGM_ON;
    public bool IS_SFX_ON;
    public bool IS_TO_SHOW_PROLOGUE;
    public bool IS_TO_SHOW_EPILOGUE;
    public bool IS_JOYSTICK;
    public int CLOUD_SAVE;

    /// <summary>
    /// The second argument of each getter is the value returned when that key has never been saved,
    /// so a first run starts at slot 1 with BGM, SFX and the prologue on.
    /// </summary>
    public void LoadPrefs()
    {
        CURRENT_SLOT = ObscuredPrefs.GetInt("CURRENT_SLOT", 1);
        CURRENT_CHAR_STAT_TYPE= ObscuredPrefs.GetInt("CURRENT_CHAR_STAT_TYPE", 1);
        CURRENT_CHAR_IDX = ObscuredPrefs.GetInt("CURRENT_CHAR_IDX", 0);
        CURRENT_STAGE_IDX = ObscuredPrefs.GetInt("CURRENT_STAGE_IDX", 0);
        PREV_STAGE_IDX = ObscuredPrefs.GetInt("PREV_STAGE_IDX", 10);
        CURRENT_ZONE_LEVEL = ObscuredPrefs.GetInt("CURRENT_ZONE_LEVEL", 0);
        IS_BGM_ON = ObscuredPrefs.GetBool("IS_BGM_ON", true);
        IS_SFX_ON = ObscuredPrefs.GetBool("IS_SFX_ON", true);
        IS_TO_SHOW_PROLOGUE = ObscuredPrefs.GetBool("IS_TO_SHOW_PROLOGUE", true);
        IS_TO_SHOW_EPILOGUE = ObscuredPrefs.GetBool("IS_TO_SHOW_EPILOGUE", false);
        IS_JOYSTICK = ObscuredPrefs.GetBool("IS_JOYSTICK", false);
        CLOUD_SAVE = ObscuredPrefs.GetInt("CLOUD_SAVE", 0);
    }

    /// <summary>
    /// Key strings must match LoadPrefs exactly. A mismatched key would write to one entry while
    /// LoadPrefs reads its default from another.
    /// </summary>
    public void SavePrefs()
    {
        ObscuredPrefs.SetInt("CURRENT_SLOT", CURRENT_SLOT);
        ObscuredPrefs.SetInt("CURRENT_CHAR_STAT_TYPE", CURRENT_CHAR_STAT_TYPE);
        ObscuredPrefs.SetInt("CURRENT_CHAR_IDX", CURRENT_CHAR_IDX);
        ObscuredPrefs.SetInt("CURRENT_STAGE_IDX", CURRENT_STAGE_IDX);
        ObscuredPrefs.SetInt("PREV_STAGE_IDX", PREV_STAGE_IDX);
        ObscuredPrefs.SetInt("CURRENT_ZONE_LEVEL", CURRENT_ZONE_LEVEL);
        ObscuredPrefs.SetBool("IS_BGM_ON", IS_BGM_ON);
        ObscuredPrefs.SetBool("IS_SFX_ON", IS_SFX_ON);
        ObscuredPrefs.SetBool("IS_TO_SHOW_PROLOGUE", IS_TO_SHOW_PROLOGUE);
        ObscuredPrefs.SetBool("IS_TO_SHOW_EPILOGUE", IS_TO_SHOW_EPILOGUE);
        ObscuredPrefs.SetBool("IS_JOYSTICK", IS_JOYSTICK);
        ObscuredPrefs.SetInt("CLOUD_SAVE", CLOUD_SAVE);
        // Flushes the values written above to storage.
        ObscuredPrefs.Save();
    }
}
