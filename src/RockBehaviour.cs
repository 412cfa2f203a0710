using UnityEngine;

/*
 * Attaches to: A game object
 * Does: Slowly rocks the x rotation back and forth between two tilt targets
 */
public class RockBehaviour : MonoBehaviour {
    public float smooth = 1f;
    public float targetTiltL = 90f;
    public float closeEnough = 0.5f;
    public float MAX_ROT = 360f;

    private float targetTilt;
    private float targetTiltR;
    private float targetR;
    
    // Use this for initialization
	void Start () {
		targetTilt = targetTiltL;
        // eulerAngles wraps negative tilts into 0 to 360, e.g. MAX_ROT 360 minus 90 gives 270,
        // which is -90.
        targetR = MAX_ROT - targetTiltL;
		// The right target mirrors the left one, e.g. 90 becomes -90.
		targetTiltR = -targetTiltL;
	}
	
	// Update is called once per frame
	void Update () {
		Quaternion target = Quaternion.Euler(targetTilt, 0, 0);

		transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * smooth);
		float rot = transform.rotation.eulerAngles.x;

		if(targetTilt == targetTiltL) {
			// A value below 180 means a positive tilt and a value above 180 means a negative tilt,
			// because of the wrap.
			if(rot < 180 && rot >= targetTiltL - closeEnough) {
				targetTilt = targetTiltR;
			}
		}
        else {
			if(rot > 180 && rot <= targetR + closeEnough) {
				targetTilt = targetTiltL;
			}
		}
	}
}
