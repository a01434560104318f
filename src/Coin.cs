/*
 * Gives a new coin a random launch velocity and plays the gold-earn sound. Once the coin touches
 * the object named "Ground Boundary", it slides toward a fixed target point every frame.
 */
using System;
using UnityEngine;

public class Coin : MonoBehaviour
{
    private bool begin = false;
    private Rigidbody2D body2d;

    [SerializeField]
    private Vector2 horizonal = new Vector2(-0.25f, 0.25f);

    [SerializeField]
    private Vector2 vertical = new Vector2(0.3f, 0.5f);

    [SerializeField]
    private Vector3 target = new Vector3(-1.6f, 0.98f, 0);

    float speed = 10;

    private void Awake()
    {
        body2d = GetComponent<Rigidbody2D>();
    }

    private void Start()
    {
        body2d.velocity = new Vector2(UnityEngine.Random.Range(horizonal.x, horizonal.y), UnityEngine.Random.Range(vertical.x, vertical.y));
        Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_EARN, false);
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        // The name must match exactly; a collision with any other object does not start the move.
        if (other.gameObject.name.Equals("Ground Boundary"))
        {
            begin = true;
        }
    }
    private void Update()
    {
        if(begin)
        {
            // MoveTowards covers at most speed × deltaTime units per frame and stops on the target
            // without overshooting.
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);        
        }
    }
}
