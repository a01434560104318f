/*
 * On enable, shakes the scale for half a second, then eases the object up to local Y 50.
 */
using UnityEngine;

using DG.Tweening;

public class Dt_AHL_Text : MonoBehaviour {

	void OnEnable(){
		transform.DOShakeScale (0.5f, 1.5f, 10, 90).OnComplete (NextStep);
	}

	void NextStep(){
		transform.DOLocalMoveY (50, 0.5f).SetEase (Ease.InCubic);
	}
}
