using UnityEngine;

/// <summary>
/// Makes and removes the pop-ups and effects that scripts spawn at a position.
/// </summary>
public class GameObjectUtil
{
    public static GameObject Instantiate(GameObject prefab, Vector3 pos)
    {
        GameObject go = Object.Instantiate(prefab);
        go.transform.position = pos;
        return go;
    }

    public static void Destroy(GameObject gameObject)
    {
        Object.Destroy(gameObject);
    }
}
