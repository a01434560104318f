/*
 * Floats its object 0.4 units upward over 2 seconds with a one-shot TweenPosition, then destroys
 * it through GameObjectUtil once the same 2 seconds have passed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;

public class Plus1AutoHide : MonoBehaviour
{
    private TweenPosition tween;
    private Vector3 pos;
    private Vector3 pos2;
    
    void Start()
    {
        pos = gameObject.transform.position;
        pos.y = pos.y;
        pos2 = gameObject.transform.position;
        pos2.y += 0.4f;

        // Begin starts the tween toward the current position. The from and to values set right
        // after it replace that path, so the object moves from its start point to 0.4 units above
        // it.
        tween = TweenPosition.Begin(gameObject, 2.0f, transform.position);
        tween.from = pos;
        tween.to = pos2;
        tween.style = UITweener.Style.Once;

        StartCoroutine(DieInAMinute());
    }
    IEnumerator DieInAMinute()
    {
        // This wait matches the tween duration, so the object is removed when the float finishes.
        yield return new WaitForSeconds(2.0f);
        GameObjectUtil.Destroy(this.gameObject);
    }
}
