/*
 * Destroys its own object through GameObjectUtil delay seconds after Start. Changing delay after
 * the coroutine has started does not affect the current wait.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class EffectAutoHide : MonoBehaviour
{
    public float delay = 2.0f;

    void Start()
    {
        StartCoroutine(DieInAMinute());
    }
    IEnumerator DieInAMinute()
    {
        yield return new WaitForSeconds(delay);
        GameObjectUtil.Destroy(this.gameObject);
    }
}
