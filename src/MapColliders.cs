/*
 * Behaviour depends on the name of the host object. Only an object named "FirstEvent" reacts,
 * logging a message when a collider tagged "Player" enters its trigger. Under any other name,
 * nothing happens.
 */
using System;
using UnityEngine;

public class MapColliders : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        switch (gameObject.name)
        {
            case "FirstEvent":
                if (other.tag.Equals("Player"))
                {
                    Debug.Log("Hit!");
                }                
                break;
        }
    }
}
