using UnityEngine;

/*
 * Attaches to: Individual crabs
 */
public class CrabFightingBehaviour : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
