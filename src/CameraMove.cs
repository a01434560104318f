/*
 * Moves the camera right each frame until x reaches 13.5, then locks background scrolling.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {

	public float speed = 5f;

	void Update () {

		if (transform.position.x < 13.5f) {
			// Moves speed units per second, independent of frame rate.
			transform.Translate (speed * Time.deltaTime, 0, 0);
		} else {
			BackgroundParallax.scrolllock = true;
		}
	}
}
