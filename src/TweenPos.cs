/*
 * Runs a one-second TweenPosition, played once, moving this object from pos to 200 units above it.
 */
using UnityEngine;

public class TweenPos : MonoBehaviour {

	private TweenPosition tween;
	private Vector3 pos;
	private Vector3 pos2;

	public void DoTweenPos(Vector3 pos)
	{
		pos2 = pos;
		pos2.y += 200;

		tween = TweenPosition.Begin(gameObject, 1.0f, this.transform.position);
		tween.from = pos;
		tween.to = pos2;
		tween.style = UITweener.Style.Once;
	}
}
