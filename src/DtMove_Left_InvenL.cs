/*
 * Slides this object sideways to local X 0 when enabled and back left on Shutdown, easing out
 * exponentially.
 */
using UnityEngine;

using DG.Tweening;

public class DtMove_Left_InvenL : MonoBehaviour {

	void OnEnable(){
		transform.DOLocalMoveX (0, 1f).SetEase (Ease.OutExpo);
	}

	/// <summary>
	/// Shutdown slides left to this X in half a second.
	/// </summary>
	private float base_point = -1400;
	public void Shutdown(){
		transform.DOLocalMoveX (base_point, 0.5f).SetEase(Ease.OutExpo).OnComplete (ShutdownComplete);
	}

	/// <summary>
	/// Runs only after the exit tween finishes, so the play UI is told last.
	/// </summary>
	public void ShutdownComplete(){
		Singleton<ScenePlayUI>.Instance.TogglePanelInvenL (false);
	}

}
