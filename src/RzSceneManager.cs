/*
 * Switches the game between the lobby, prologue, ending and stage-loading scenes, saving state
 * before each switch. Most routes call RzkCommon's Save and RzPlayerPrefs.SavePrefs. The lobby
 * routes, and the stage route unless fromLobby is set, also save RzkSlot under a key picked from
 * CURRENT_SLOT. Every method saves before calling SceneManager.LoadScene, so state is written
 * before the scene changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class RzSceneManager : Singleton<RzSceneManager>
{
    /// <summary>
    /// Saves common data, resets the stage index, persists prefs, saves the current slot, then
    /// opens the lobby.
    /// </summary>
    public void LoadSceneLobby()
    {
        Singleton<RzkCommon>.Instance.Save();

        // The reset must come before SavePrefs so that the stored stage index is 0, not the stage
        // just left.
        Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX = 0;
        Singleton<RzPlayerPrefs>.Instance.SavePrefs();
        Debug.LogFormat("[RzSceneManager] (LoadSceneLobby) Saved: CURRENT_SLOT_{0}", Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT);
        // For example, CURRENT_SLOT 3 saves under "TH3D4RK_SLOT_3", while 0 or 5 take the default
        // branch and save under slot 1's key.
        switch (Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT)
        {
            case 1:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_1");
                break;
            case 2:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_2");
                break;
            case 3:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_3");
                break;
            case 4:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_4");
                break;
            default:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_1");
                break;
        }

        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene Lobby");
    }

    /// <summary>
    /// Unlike LoadSceneLobby, this calls neither RzkCommon's Save nor SavePrefs, so the stage index
    /// reset to 0 stays in memory only until some later SavePrefs.
    /// </summary>
    public void LoadSceneLobbyFromPrologue()
    {
        Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX = 0;

        Debug.LogFormat("[RzSceneManager] (LoadSceneLobby) Saved: CURRENT_SLOT_{0}", Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT);
        switch (Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT)
        {
            case 1:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_1");
                break;
            case 2:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_2");
                break;
            case 3:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_3");
                break;
            case 4:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_4");
                break;
            default:
                Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_1");
                break;
        }

        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene Lobby");
    }

    /// <summary>
    /// Persists common data and prefs, but not slot data, before the prologue.
    /// </summary>
    public void LoadScenePrologue()
    {
        Singleton<RzkCommon>.Instance.Save();
        Singleton<RzPlayerPrefs>.Instance.SavePrefs();

        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene Prologue");
    }

    public void LoadSceneEnding()
    {
        Singleton<RzkCommon>.Instance.Save();
        Singleton<RzPlayerPrefs>.Instance.SavePrefs();

        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene Ending");
    }

    /// <summary>
    /// Stores stageIdx in CURRENT_STAGE_IDX and persists it, then opens the loading scene instead
    /// of the stage itself.
    /// </summary>
    public void LoadSceneStage(int stageIdx, bool fromLobby = false)
    {
        Singleton<RzkCommon>.Instance.Save();

        Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX = stageIdx;
        Singleton<RzPlayerPrefs>.Instance.SavePrefs();

        // When fromLobby is true the slot save is skipped. For example, LoadSceneStage(2, true)
        // saves only common data and prefs.
        if (!fromLobby)
        {
            Debug.LogFormat("[RzSceneManager] (LoadSceneStage) Saved: CURRENT_SLOT_{0}", Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT);
            switch (Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT)
            {
                case 1:
                    Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_1");
                    break;
                case 2:
                    Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_2");
                    break;
                case 3:
                    Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_3");
                    break;
                case 4:
                    Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_4");
                    break;
                default:
                    Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_1");
                    break;
            }
        }

        // The target stage is not passed to LoadScene. It is left in CURRENT_STAGE_IDX, which
        // SavePrefs has just stored.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Scene Loading");
    }
}
