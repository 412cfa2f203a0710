using UnityEngine;

/*
 * Attaches to: The boat's ball control object
 * Does: Moves the ball to the mouse position on the ball control plane and sets the ball's colour
 */
public class BalanceBoardTest : MonoBehaviour {
	private Plane plane;
	private Color[] colours;

	void Start () {
		// The plane faces back through the object's start position, so clicks always place the
		// ball at that starting z depth.
		plane = new Plane(Vector3.back, this.transform.position);

		colours = new Color[5];
		colours[0] = Color.red;
		colours[1] = Color.blue;
		colours[2] = Color.green;
		colours[3] = Color.gray;
		colours[4] = Color.yellow;
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space)) {
			Ray inputRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			float intersectionEnter;
			
			if(plane.Raycast(inputRay, out intersectionEnter)) {
				this.transform.position = inputRay.GetPoint(intersectionEnter);

				// Fix ball's velocity
				Rigidbody ballRigidbody = this.GetComponent<Rigidbody>();
				// Drag is set each time the ball is placed, so any velocity it still has dies out
				// quickly.
				ballRigidbody.drag = 5.0f;

				// Change colour
				Renderer ballRenderer = this.GetComponent<Renderer>();
				// The integer Random.Range excludes the upper bound, so this picks an index from 0
				// to 4.
				ballRenderer.material.color = colours[Random.Range(0, colours.Length)];
			}
  		}
	}
}
