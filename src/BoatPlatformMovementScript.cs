using UnityEngine;

/*
 * Attaches to: Boat
 * Does: responsible for player-control of the boat
 */
public class BoatPlatformMovementScript : MonoBehaviour {
    public float moveAmount = 2f;
    public float closeEnough = 0.5f;
    public float speed = 0.1f;

    private bool lerping;
    private Vector3 startPos;
    private Vector3 targetPos;

    void Update() {
        // left and right movement

        if (Input.GetKey(KeyCode.W) == true) {
            LerpMove(movingRight: false);
        } else if (Input.GetKey(KeyCode.S) == true) {
            LerpMove(movingRight: true);
        }
    }

    private void LerpMove(bool movingRight) {
        // Start and target are only recomputed while lerping is false.
        if (lerping == false) {
            // Initialise movement
            lerping = true;
            startPos = this.transform.position;
            // The move is along z only, by moveAmount; W goes toward negative z and S toward
            // positive z.
            targetPos = new Vector3(startPos.x,
                                    startPos.y,
                                    startPos.z + (movingRight ? moveAmount : -moveAmount));
        }
        
        // The weight is speed times frame time, e.g. 0.1 × 0.02 = 0.002. The result sits 0.2% of
        // the way from the current position toward targetPos.
        this.transform.position = Vector3.Lerp(this.transform.position,
                                        targetPos,
                                        speed * Time.deltaTime);
        if (Mathf.Abs(this.transform.position.z - targetPos.z) < closeEnough) {
            lerping = false;
        }
    }
}
