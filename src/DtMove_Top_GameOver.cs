/*
 * Slides this object to local Y 0 when enabled and back up on Shutdown, easing out exponentially
 * both ways.
 */
using UnityEngine;

using DG.Tweening;

public class DtMove_Top_GameOver : MonoBehaviour {

	void OnEnable(){
		transform.DOLocalMoveY (0, 1f).SetEase (Ease.OutExpo);
	}

	/// <summary>
	/// Positive, so Shutdown moves the object upward, unlike the bottom panels.
	/// </summary>
	private float base_point = 1400;
	public void Shutdown(){
		transform.DOLocalMoveY (base_point, 0.5f).SetEase(Ease.OutExpo).OnComplete (ShutdownComplete);
	}

	/// <summary>
	/// Runs only after the exit tween finishes, so the play UI is told last.
	/// </summary>
	public void ShutdownComplete(){
		Singleton<ScenePlayUI>.Instance.TogglePanelGameOver (false);
	}

}
