/*
 * When an object tagged "Coin" collides with this one, it is destroyed through GameObjectUtil.
 */
using UnityEngine;

public class MoneyCollector : MonoBehaviour
{     
    private void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag.Equals("Coin"))
        {
            GameObjectUtil.Destroy(other.gameObject);
        }
    }   
}
