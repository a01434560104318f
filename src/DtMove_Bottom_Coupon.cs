/*
 * Slides this object to local Y 0 when enabled and back down on Shutdown, easing out exponentially
 * both ways.
 */
using UnityEngine;

using DG.Tweening;

public class DtMove_Bottom_Coupon : MonoBehaviour {

	void OnEnable(){
		transform.DOLocalMoveY (0, 1f).SetEase (Ease.OutExpo);
	}

	/// <summary>
	/// Shutdown slides down to this Y in half a second.
	/// </summary>
	private float base_point = -800;
	public void Shutdown(){
		transform.DOLocalMoveY (base_point, 0.5f).SetEase(Ease.OutExpo).OnComplete (ShutdownComplete);
	}

	/// <summary>
	/// Runs only after the exit tween finishes, so the lobby UI is told last.
	/// </summary>
	public void ShutdownComplete(){
		Singleton<SceneLobbyUI>.Instance.TogglePanelCoupon (false);
	}

}
