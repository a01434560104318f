/*
 * Shows a loading screen while the saved stage's scene loads in the background. On start it begins
 * an asynchronous load of the scene picked by the stored stage index, then sets a removal warning
 * in the device language and a fixed title logo sprite. The Load coroutine runs once per frame
 * until the load finishes, updating a filled sprite and a localized percentage label from the
 * operation's progress. Unity holds a scene load at 0.9 progress until the scene activates, so the
 * display treats 0.9 as complete and jumps from 90 to 100 for the last step.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingManager : MonoBehaviour
{
    public UISprite sprTitleLogo;
    /// <summary>
    /// Filled sprite whose fillAmount follows load progress from 0 to 1.
    /// </summary>
    public UISprite sprLoading;
    /// <summary>
    /// lblLoading gets the percentage each frame, and lblLoadingRemove gets the data-loss notice
    /// set once in Start.
    /// </summary>
    public UILabel lblLoading, lblLoadingTips, lblLoadingRemove;

    void Start()
    {
        // StartCoroutine runs Load up to its first yield right away, so the scene load is already
        // requested before the notice text below is assigned.
        StartCoroutine(Load());

        // Thai, Indonesian and both Chinese variants get a translated notice, and every other
        // system language falls back to English.
        if (Application.systemLanguage == SystemLanguage.Thai)
        {
            lblLoadingRemove.text = "※หากคุณลบแอปนี้ข้อมูลเกมจะหายไป";
        }
        else if (Application.systemLanguage == SystemLanguage.Indonesian)
        {
            lblLoadingRemove.text = "※ Jika Anda menghapus aplikasi ini, data game akan hilang";
        }
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional
            || Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            lblLoadingRemove.text = "※如果您刪除此應用程序，遊戲數據將會消失";
        }
        else
        {
            lblLoadingRemove.text = "※ If you remove this app, game data will be gone";
        }
        // The logo sprite name is the same for every language.
        sprTitleLogo.spriteName = "title_eng";
    }

    private IEnumerator Load()
    {
        AsyncOperation async = null;
        // ObscuredPrefs reads the stored stage index; as with PlayerPrefs, a missing key gives 0,
        // which selects the town scene.
        int nextStage = ObscuredPrefs.GetInt("CURRENT_STAGE_IDX");
        // Each case loads the scene whose name carries the same number, so index 37 loads "Scene
        // Stage 37". The names must match scenes in the build settings for LoadSceneAsync to find
        // them.
        switch (nextStage)
        {
            case 0:
                async = SceneManager.LoadSceneAsync("Scene Stage Town");
                break;
            case 1:
                async = SceneManager.LoadSceneAsync("Scene Stage 1");
                break;
            case 2:
                async = SceneManager.LoadSceneAsync("Scene Stage 2");
                break;
            case 3:
                async = SceneManager.LoadSceneAsync("Scene Stage 3");
                break;
            case 4:
                async = SceneManager.LoadSceneAsync("Scene Stage 4");
                break;
            case 5:
                async = SceneManager.LoadSceneAsync("Scene Stage 5");
                break;
            case 6:
                async = SceneManager.LoadSceneAsync("Scene Stage 6");
                break;
            case 7:
                async = SceneManager.LoadSceneAsync("Scene Stage 7");
                break;
            case 8:
                async = SceneManager.LoadSceneAsync("Scene Stage 8");
                break;
            case 9:
                async = SceneManager.LoadSceneAsync("Scene Stage 9");
                break;
            case 10:
                async = SceneManager.LoadSceneAsync("Scene Stage 10");
                break;
            case 35:
                async = SceneManager.LoadSceneAsync("Scene Stage 35");
                break;
            case 36:
                async = SceneManager.LoadSceneAsync("Scene Stage 36");
                break;
            case 37:
                async = SceneManager.LoadSceneAsync("Scene Stage 37");
                break;
            case 38:
                async = SceneManager.LoadSceneAsync("Scene Stage 38");
                break;
            case 39:
                async = SceneManager.LoadSceneAsync("Scene Stage 39");
                break;
            case 45:
                async = SceneManager.LoadSceneAsync("Scene Stage 45");
                break;
            case 46:
                async = SceneManager.LoadSceneAsync("Scene Stage 46");
                break;
            case 47:
                async = SceneManager.LoadSceneAsync("Scene Stage 47");
                break;
            case 48:
                async = SceneManager.LoadSceneAsync("Scene Stage 48");
                break;
            case 49:
                async = SceneManager.LoadSceneAsync("Scene Stage 49");
                break;
            case 55:
                async = SceneManager.LoadSceneAsync("Scene Stage 55");
                break;
            case 56:
                async = SceneManager.LoadSceneAsync("Scene Stage 56");
                break;
            case 58:
                async = SceneManager.LoadSceneAsync("Scene Stage 58");
                break;
            case 59:
                async = SceneManager.LoadSceneAsync("Scene Stage 59");
                break;
            case 65:
                async = SceneManager.LoadSceneAsync("Scene Stage 65");
                break;
            case 67:
                async = SceneManager.LoadSceneAsync("Scene Stage 67");
                break;
            case 68:
                async = SceneManager.LoadSceneAsync("Scene Stage 68");
                break;
            case 69:
                async = SceneManager.LoadSceneAsync("Scene Stage 69");
                break;
            case 75:
                async = SceneManager.LoadSceneAsync("Scene Stage 75");
                break;
            case 76:
                async = SceneManager.LoadSceneAsync("Scene Stage 76");
                break;
            case 77:
                async = SceneManager.LoadSceneAsync("Scene Stage 77");
                break;
            case 78:
                async = SceneManager.LoadSceneAsync("Scene Stage 78");
                break;
            case 79:
                async = SceneManager.LoadSceneAsync("Scene Stage 79");
                break;
            case 80:
                async = SceneManager.LoadSceneAsync("Scene Stage 80");
                break;
        }

        // isDone turns true only after the new scene activates, and until then the loop refreshes
        // the UI once per frame.
        while (!async.isDone)
        {
            float progress = async.progress * 100;
            // Progress 0.45 gives a fill of 0.45 and the label 45.0%. Progress 0.9 gives a fill of
            // 1 and 100.0%, and the F1 format keeps one decimal place.
            sprLoading.fillAmount = async.progress >= 0.9f ? 1 : async.progress;
            // The system language is checked again on every frame to pick the label wording.
            if (Application.systemLanguage == SystemLanguage.Thai)
            {
                lblLoading.text = string.Format("โหลด {0:F1}%", progress >= 90 ? 100 : progress);
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                lblLoading.text = string.Format("pemuatan {0:F1}%", progress >= 90 ? 100 : progress);
            }
            else if (Application.systemLanguage == SystemLanguage.ChineseTraditional
            || Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                lblLoading.text = string.Format("裝載 {0:F1}%", progress >= 90 ? 100 : progress);
            }
            else
            {
                lblLoading.text = string.Format("Data Loading {0:F1}%", progress >= 90 ? 100 : progress);
            }
            // Yielding any ordinary value, here true, makes Unity resume the coroutine on the next
            // frame.
            yield return true;
        }
    }
}
