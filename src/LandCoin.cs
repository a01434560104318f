/*
 * Destroys this coin through GameObjectUtil when a collider on an object named exactly "Character"
 * enters its trigger.
 */
using System;
using UnityEngine;

public class LandCoin : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name.Equals("Character"))
        {
            GameObjectUtil.Destroy(this.gameObject);            
        }        
    }
}
