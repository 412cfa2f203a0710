using UnityEngine;

/*
 * Attaches to: Any game object with a collider.
 * Does: Detects when the collider hits something with a DeathResetPosition script and resets that object's position.
 */
public class KillCollisionBehaviour : MonoBehaviour {
    private void OnCollisionEnter(Collision collision) {
        // Detect if gameObject collides with a DeathResetPosition object
        GameObject detectedObj = collision.gameObject;
        // Only the object that was hit is reset, never this one.
        DeathResetPosition resetObj = detectedObj.GetComponent<DeathResetPosition>();

        // Colliders without DeathResetPosition are ignored.
        if (resetObj != null) {
            resetObj.DeathReset();
        }
    }
}
