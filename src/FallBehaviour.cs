using UnityEngine;

/*
 * Attaches to: Flowers or similar
 * Does: To clip a game object's velocity. This was done to prevent flowers from falling too hard on the crabs and pushing them off course.
 */
public class FallBehaviour : MonoBehaviour {
	public float maxSpeed = 10f;

	// Update is called once per frame
	void Update () {
		Rigidbody body = GetComponent<Rigidbody>();
		// The clamp keeps the direction and shortens only the length, e.g. (0, -15, 0) with a
		// maxSpeed of 10 becomes (0, -10, 0).
		body.velocity = Vector3.ClampMagnitude(body.velocity, maxSpeed);
	}
}
