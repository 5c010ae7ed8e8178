/*
 * Every physics step sets the velocity to the object's local left at m_speed, replacing whatever
 * velocity physics gave it.
 */
using UnityEngine;

public class ObjectMove : MonoBehaviour {
	[SerializeField]
	private float m_speed;

	private Rigidbody2D m_rigidbody2D;

	void Awake() {
		m_rigidbody2D = GetComponent<Rigidbody2D>();
	}

	void FixedUpdate() {
		m_rigidbody2D.velocity = -transform.right * m_speed;
	}
}
