/*
 * When an object tagged "Gem" collides with this one, it is destroyed through GameObjectUtil.
 */
using UnityEngine;

public class GemCollector : MonoBehaviour
{        
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag.Equals("Gem"))
        {
            GameObjectUtil.Destroy(other.gameObject);
        }
    }
}
