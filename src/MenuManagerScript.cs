using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Attaches to: System object
 * Does: Manages clicking of menu buttons to load in the according scenes.
 */
public class MenuManagerScript : MonoBehaviour {
	public Button mainGame;
	public Button credits;
	public Button movementSandbox;
	public Button fencingSandbox;

	void Start () {
		// mainGame must be assigned in the inspector, while the others are optional.
		mainGame.onClick.AddListener(OnClick_MainGame);
		if (credits != null) credits.onClick.AddListener(OnClick_Credits);
		if (movementSandbox != null) movementSandbox.onClick.AddListener(OnClick_MovementSandbox);
		if (fencingSandbox != null) fencingSandbox.onClick.AddListener(OnClick_FencingSandbox);
	}

	private void OnClick_MainGame() {
		Debug.Log("Clicked: OnClick_MainGame");
		// Single mode unloads the current scenes. The scene names must match scenes in the build
		// settings.
		SceneManager.LoadScene("MainGame", LoadSceneMode.Single);
	}

	private void OnClick_Credits() {
		Debug.Log("Clicked: OnClick_Credits");
		SceneManager.LoadScene("Credits", LoadSceneMode.Single);
	}
	private void OnClick_MovementSandbox() {
		Debug.Log("Clicked: OnClick_MovementSandbox");
		SceneManager.LoadScene("MovementSandbox", LoadSceneMode.Single);
	}
	private void OnClick_FencingSandbox() {
		Debug.Log("Clicked: OnClick_FencingSandbox");
		// This loads the crab fencing sandbox scene, replacing the current scenes.
		SceneManager.LoadScene("CrabFencingSandbox", LoadSceneMode.Single);
	}
}
