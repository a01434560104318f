/*
 * When an object named "Character" enters the trigger, adds a random ruby count to ScenePlayUI,
 * passes the same count to AHL.showGemPlus, then destroys itself.
 */
using System;
using UnityEngine;

public class LandRuby : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name.Equals("Character"))
        {
            // The integer overload excludes the upper bound, so gem is 1 or 2.
            int gem = UnityEngine.Random.Range(1, 3);
            Singleton<ScenePlayUI>.Instance.AddRuby(gem);
            Singleton<AHL>.Instance.showGemPlus(gem);
            GameObjectUtil.Destroy(this.gameObject);
        }
    }
}
