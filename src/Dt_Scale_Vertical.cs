using UnityEngine;

using DG.Tweening;

public class Dt_Scale_Vertical : MonoBehaviour {

	void OnEnable(){
		// Rewinding first stops scale tweens from stacking on re-enable.
		transform.DORewind (true);
		// A loop count of -1 repeats forever.
		transform.DOScaleY (0.5f, 0.2f).SetLoops(-1, LoopType.Yoyo);
	}
}
