using UnityEngine;

/*
 * Attaches to: the crabs
 * Does: responsible for control of the crabs (A&D for purple crab, left and right arrow for orange crab)
 */
public class CrabMovementScript : MonoBehaviour{
	public float moveAmount = 1f;
	public float closeEnough = 0.5f;
	public float speed = 0.1f;
	/// <summary>
	/// The keys are public so each crab in the scene can be bound to its own pair of keys.
	/// </summary>
	public KeyCode leftInput = KeyCode.A;
	public KeyCode rightInput = KeyCode.D;
	public float minTargetZ = -7f;
	public float maxTargetZ = 7f;

	private bool lerping;
	private Vector3 startPos;
	private Vector3 targetPos;

	void Update () {
		// left and right movement
        if (Input.GetKey(leftInput) == true) {
			LerpMove(movingRight: false);

        } else if (Input.GetKey(rightInput) == true) {
            LerpMove(movingRight: true);
        }
	}

	private void LerpMove(bool movingRight) {
		// Start and target are only recomputed while lerping is false.
		if(lerping == false) {
            lerping = true;
            startPos = this.transform.position;
            // The move is along z only, by moveAmount, in the direction of the pressed key, kept
            // between minTargetZ and maxTargetZ.
            targetPos = new Vector3(startPos.x,
                                    startPos.y,
                                    Mathf.Clamp(startPos.z + (movingRight ? moveAmount : -moveAmount), minTargetZ, maxTargetZ));
        }
        
		// The weight is speed times frame time, e.g. 0.1 × 0.02 = 0.002, so each frame lands 0.2%
		// of the way to the target.
		transform.position = Vector3.Lerp(transform.position,
										targetPos,
										speed * Time.deltaTime);
		if(Mathf.Abs(transform.position.z - targetPos.z) < closeEnough) {
			lerping = false;
		}
    }
}
