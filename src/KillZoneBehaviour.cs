using UnityEngine;

/*
 * Attaches to: A kill zone that's below any bottomless pits
 * Does: If objects passes a y threshold, it will reset to a given height.
 */
public class KillZoneBehaviour : MonoBehaviour {
	public float killZone = -20f;
	public float respawnY = 2f;

	void Update () {
		// The check is at or below the threshold. On respawn, x and z always become 0 and only the
		// height is configurable.
		if(this.transform.position.y <= killZone) {
			this.transform.position = new Vector3(0, respawnY, 0);
		}
	}
}
