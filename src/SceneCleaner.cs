/*
 * Destroys any object whose collider enters this trigger.
 */
using UnityEngine;

public class SceneCleaner : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collision) {
		Destroy(collision.gameObject);
	}
}
