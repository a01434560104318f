using UnityEngine;

using DG.Tweening;

public class Dt_Scale_Horizontal : MonoBehaviour {

	void OnEnable(){
		// Two yoyo loops shrink X to 0.8 and come back, about 0.4 seconds in all.
		transform.DOScaleX (0.8f, 0.2f).SetLoops(2, LoopType.Yoyo);
	}
}
