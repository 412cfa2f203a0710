using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Attaches to: An end zone something
 * Does: Loads in the boat balance sandbox scene additively
 */
public class MovementSandboxBehaviour : MonoBehaviour {
	private void OnMouseDown() {
        // Additive mode keeps the current scene loaded alongside the new one.
        SceneManager.LoadScene("BoatBalanceSandbox", LoadSceneMode.Additive);
    }
}
