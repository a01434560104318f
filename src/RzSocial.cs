using GameServices;
using UnityEngine;

/// <summary>
/// The game's calls to the platform's game services: sign-in, leaderboards and the cloud save.
/// </summary>
public class RzSocial
{
    public static void SignIn()
    {
        if (!GameService.IsSignedIn)
        {
            GameService.SignIn(success => Debug.LogFormat("[RzSocial] SignIn: {0}", success));
        }
    }

    public static void ShowLeaderBoard(string leaderboardId)
    {
        SignIn();
        GameService.ShowLeaderboard(leaderboardId);
    }

    /// <summary>
    /// A save started in play (CloudSaveNext) lifts the cover when it ends, and allows a restore
    /// again.
    /// </summary>
    public static void SaveToCloud(int cloudSlot, string data)
    {
        SignIn();
        GameService.SaveGame("TH3D4RK_CLOUD_" + cloudSlot, data, success =>
        {
            Debug.LogFormat("[RzSocial] SaveToCloud: {0}", success);
            if (RzConst.CloudSaveNext)
            {
                RzConst.CloudSaveNext = false;
                Singleton<ScenePlayUI>.Instance.TogglePanelCover(false);
                if (success)
                {
                    Singleton<RzkSlot>.Instance.CloudCheck = 0;
                }
                Singleton<ScenePlayUI>.Instance.TogglePanelToast(true, success ? "저장되었습니다" : "저장하지 못했습니다", success ? "Saved to the cloud" : "Cloud save failed",
                    success ? "บันทึกแล้ว" : "บันทึกไม่สำเร็จ", success ? "Tersimpan" : "Gagal menyimpan", success ? "已保存" : "保存失敗");
            }
        });
    }

    /// <summary>
    /// Replaces the common data and the saved slot, with its character, with the ones in the cloud,
    /// and saves them here. A restore started in play (CloudLoadNext) lifts the cover, blocks the
    /// next restore until a save, and reloads the town; one that finds nothing says so.
    /// </summary>
    public static void LoadFromCloud(int cloudSlot)
    {
        SignIn();
        GameService.LoadGame("TH3D4RK_CLOUD_" + cloudSlot, (success, json) =>
        {
            Debug.LogFormat("[RzSocial] LoadFromCloud: {0}", success && !string.IsNullOrEmpty(json));
            bool inPlay = RzConst.CloudLoadNext;
            RzConst.CloudLoadNext = false;
            if (inPlay)
            {
                Singleton<ScenePlayUI>.Instance.TogglePanelCover(false);
            }
            if (!success || string.IsNullOrEmpty(json))
            {
                if (inPlay)
                {
                    Singleton<ScenePlayUI>.Instance.TogglePanelToast(true, "불러오지 못했습니다", "Cloud load failed", "โหลดไม่สำเร็จ", "Gagal memuat", "載入失敗");
                }
                return;
            }
            RzkCommon.CloudData data = JsonUtility.FromJson<RzkCommon.CloudData>(json);
            JsonUtility.FromJsonOverwrite(data.COMMON, Singleton<RzkCommon>.Instance);
            Singleton<RzkCommon>.Instance.Save();
            // Each slot is its character's, as character select sets them.
            RzPlayerPrefs prefs = Singleton<RzPlayerPrefs>.Instance;
            prefs.CURRENT_SLOT = data.SLOT;
            prefs.CURRENT_CHAR_IDX = data.SLOT - 1;
            prefs.CURRENT_CHAR_STAT_TYPE = SceneLobbyUI.charStatType[data.SLOT - 1];
            prefs.SavePrefs();
            JsonUtility.FromJsonOverwrite(data.SLOT_DATA, Singleton<RzkSlot>.Instance);
            Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_" + data.SLOT);
            if (inPlay)
            {
                Singleton<RzkSlot>.Instance.CloudCheck = 4;
                Singleton<RzSceneManager>.Instance.LoadSceneStage(0);
            }
        });
    }
}
