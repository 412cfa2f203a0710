using UnityEngine;

/*
 * Attaches to: UI parallax items
 * Does: Manages parallax movement and figure centring.
 */
public class ParallaxScript : MonoBehaviour {
	public float speed = 10f;
	public float radius = 5f;

	private float centreY;
	private float centreZ;

		void Start () {
        Vector3 pos = this.transform.position;
        // The orbit centre is half the start position, e.g. a start y of 4 gives a centre y of 2.
        centreY = pos.y * 0.5f;
        centreZ = pos.z * 0.5f;
	}
	
	void Update () {
		float angle = Time.time * speed;

        // The object circles in the y-z plane at the given radius, speed radians per second, while
        // x is left unchanged.
        this.transform.position = new Vector3(this.transform.position.x, 
												centreY + Mathf.Cos(angle) * radius, 
												centreZ + Mathf.Sin(angle) * radius);
	}
}
