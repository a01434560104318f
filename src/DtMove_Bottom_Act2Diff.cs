/*
 * Slides this transform up to local Y 0 each time it is enabled, and Shutdown slides it back down
 * before calling into ScenePlayUI.
 */
using UnityEngine;
using DG.Tweening;

public class DtMove_Bottom_Act2Diff : MonoBehaviour {
    private float base_point = -1400.0f;

    void OnEnable() {
        transform.DOLocalMoveY(0.0f, 1.0f).SetEase(Ease.OutExpo);
    }

    public void Shutdown()
    {
        transform.DOLocalMoveY(base_point, 0.5f).SetEase(Ease.OutExpo).OnComplete(ShutdownComplete);
        
    }

    /// <summary>
    /// Shutdown registers this as the tween's completion callback, so the panel toggle waits until
    /// the slide ends.
    /// </summary>
    public void ShutdownComplete()
    {
        Singleton<ScenePlayUI>.Instance.TogglePanelAct2Diff(false);
    }
}
