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

    public static void SaveToCloud(int cloudSlot, string data)
    {
        GameService.SaveGame("TH3D4RK_CLOUD_" + cloudSlot, data, success => Debug.LogFormat("[RzSocial] SaveToCloud: {0}", success));
    }

    /// <summary>
    /// Replaces the common data and the saved slot with the ones in the cloud, and saves them here.
    /// </summary>
    public static void LoadFromCloud(int cloudSlot)
    {
        GameService.LoadGame("TH3D4RK_CLOUD_" + cloudSlot, (success, json) =>
        {
            Debug.LogFormat("[RzSocial] LoadFromCloud: {0}", success && !string.IsNullOrEmpty(json));
            if (!success || string.IsNullOrEmpty(json))
            {
                return;
            }
            RzkCommon.CloudData data = JsonUtility.FromJson<RzkCommon.CloudData>(json);
            JsonUtility.FromJsonOverwrite(data.COMMON, Singleton<RzkCommon>.Instance);
            Singleton<RzkCommon>.Instance.Save();
            Singleton<RzPlayerPrefs>.Instance.CURRENT_SLOT = data.SLOT;
            Singleton<RzPlayerPrefs>.Instance.SavePrefs();
            JsonUtility.FromJsonOverwrite(data.SLOT_DATA, Singleton<RzkSlot>.Instance);
            Singleton<RzkSlot>.Instance.Save("TH3D4RK_SLOT_" + data.SLOT);
        });
    }
}
