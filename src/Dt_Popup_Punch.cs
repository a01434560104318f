using UnityEngine;

using DG.Tweening;

public class Dt_Popup_Punch : MonoBehaviour {

	void OnEnable(){
		// Resets earlier tweens to their start so repeated enables punch from the original scale.
		transform.DORewind (true);
		transform.DOPunchScale (new Vector3 (0.3f, 0.3f, 1f), 0.3f, 1, 1f);
	}
}
