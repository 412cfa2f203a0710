using UnityEngine;

/*
 * Attaches to: The back crab
 * Does: Keeps the crab axised, should the crab move away from axis or rotates.
 */
public class ResetAxis : MonoBehaviour {
    public float yRot;

    void Update(){
        // Every frame, x is forced to 0 and the rotation to yaw only, undoing any drift or tipping
        // from physics.
        this.transform.position = new Vector3(0, this.transform.position.y, this.transform.position.z);
        this.transform.rotation = Quaternion.Euler(0, yRot, 0);
    }
}
