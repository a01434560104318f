/*
 * Eases this transform to local Y 0 on enable, and Shutdown eases it down to -800 before calling
 * SceneLobbyUI.
 */
using UnityEngine;
using DG.Tweening;

public class DtMove_Bottom_Character : MonoBehaviour {
    private float base_point = -800.0f;
    /// <summary>
    /// The transform is not reset to base_point first, so the rise starts wherever it currently
    /// sits.
    /// </summary>
    void OnEnable() {
        transform.DOLocalMoveY(0.0f, 1.0f).SetEase(Ease.OutExpo);
    }

    public void Shutdown()
    {
        transform.DOLocalMoveY(base_point, 0.5f).SetEase(Ease.OutExpo).OnComplete(ShutdownComplete);
    }

    public void ShutdownComplete()
    {
        Singleton<SceneLobbyUI>.Instance.TogglePanelCharSelect(false);
    }
}
