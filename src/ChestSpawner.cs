/*
 * Spawns a copy of goChest at this object's position after a random wait, then starts a fresh
 * coroutine so the cycle repeats.
 */
using System;
using System.Collections;
using UnityEngine;

public class ChestSpawner : MonoBehaviour
{
    public GameObject goChest;
    private int temp;

    private float delay = 30;

    void Start()
    {
        StartCoroutine(Spawner());
    }
    IEnumerator Spawner()
    {
        // With float arguments, Random.Range can return any value from 20 up to and including 60
        // seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(20.0f, 60.0f));
        GenerateGO();
        StartCoroutine(Spawner());
    }
    private void GenerateGO()
    {
        Vector3 pos = gameObject.transform.position;
        GameObjectUtil.Instantiate(goChest, pos);
    }
}
