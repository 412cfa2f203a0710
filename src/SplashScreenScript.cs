using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Attaches to: System object
 * Does: Shows the splash screen for X seconds, the loads in the menu scene
 */
public class SplashScreenScript : MonoBehaviour {
    public float timeToSplash = 3f;

    private float timeElapsed;

    private void Update() {
        timeElapsed += Time.deltaTime;
        // Single mode replaces this scene, so the timer does not carry over.
        if (timeElapsed > timeToSplash) {
            SceneManager.LoadScene("Start Screen", LoadSceneMode.Single);
        }
    }
}
