/*
 * On the menu, any start key makes the player run right from then on. The Tutorial scene loads
 * when the player enters this object's trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	private bool loadNextLevel;
	[SerializeField]
	private Rigidbody2D playerRb;

	void Update() {
		if(Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0)) {
			loadNextLevel = true;
		}

		if(loadNextLevel) {
			// The flag is never cleared, so this velocity is applied again every frame and keeps
			// the current vertical speed.
			playerRb.velocity = new Vector2(10, playerRb.velocity.y);
		}
	}

	void OnTriggerEnter2D(Collider2D collision) {
		if(collision.gameObject.tag == "Player") {
			SceneManager.LoadScene("Tutorial");
		}
	}
}
