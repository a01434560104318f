/*
 * Drives a Rigidbody2D each frame with a velocity chosen by the object's tag, and passes the
 * object to GameObjectUtil.Destroy duration seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class Skill : MonoBehaviour
{
	private Rigidbody2D body2d;
	public float speed = 1.0f;
	public float duration = 1.5f;

	private Vector3 LeftUp = new Vector3(-1f, 1f, 0);
	private Vector3 LeftDown = new Vector3(-1f, -1f, 0);
	private Vector3 movingVector = new Vector3(-1f, 1f, 0);

	void Start()
	{

		body2d = GetComponent<Rigidbody2D>();
		StartCoroutine(disappearInSeconds(duration));
	}

	void Update()
	{
		switch (gameObject.tag)
		{
			case "SkillA":
				// Range with int arguments excludes the upper bound, so -10..9 holds ten negative
				// and ten non-negative values: left or right with even odds, redrawn every frame.
				int randomNumber = Random.Range(-10, 10);
				int directionNumber = randomNumber >= 0 ? 1 : -1;
				body2d.velocity = new Vector2(speed * directionNumber, 0);
				break;
			case "SkillB":
				body2d.velocity = new Vector2(speed, -speed);
				break;
			case "SkillC":
			
				break;
			case "SkillD":
				body2d.velocity = new Vector2(speed, 0);
				break;
		}
	}

	IEnumerator disappearInSeconds(float second)
	{
		yield return new WaitForSeconds(second);
		GameObjectUtil.Destroy(this.gameObject);
	}
}
