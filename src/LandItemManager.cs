/*
 * At Start, finds every active object tagged "LandItem" and destroys each one with a one-in-two
 * chance, so each level starts with a random subset of items.
 */
using System;
using UnityEngine;

public class LandItemManager : MonoBehaviour
{
    private GameObject[] goLandItems;

    void Start()
    {
        goLandItems = GameObject.FindGameObjectsWithTag("LandItem");

        foreach (var item in goLandItems)
        {
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                GameObject.Destroy(item);
            }
        }
    }
}
