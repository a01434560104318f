using UnityEngine;

using DG.Tweening;

public class Dt_AHL_Text_SkillUnlock : MonoBehaviour {

	void OnEnable(){
		// The shake runs twice as long as in Dt_AHL_Text.
		transform.DOShakeScale (1f, 1.5f, 10, 90).OnComplete (NextStep);
	}

	void NextStep(){
		// Moves down to local Y -250 instead of up.
		transform.DOLocalMoveY (-250, 1f).SetEase (Ease.InCubic);
	}
}
