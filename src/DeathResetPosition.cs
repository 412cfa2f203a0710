using UnityEngine;

/*
 * Attaches to: Any game object will a collider
 * Does: Resets the object's position to a given position.
 */
public class DeathResetPosition : MonoBehaviour {
    public float x;
    public float y;
    public float z;

    /// <summary>
    /// This is public so collision scripts can call it; it moves the object to the world point (x,
    /// y, z).
    /// </summary>
    public void DeathReset() {
        this.transform.position = new Vector3(this.x, this.y, this.z);
    }
}
