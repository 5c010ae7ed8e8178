/*
 * Loads the Game scene when Return, Space or the left mouse button is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tutorial : MonoBehaviour {
	void Update() {
		if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0))
		{
			SceneManager.LoadScene("Game");
		}
	}
}
