/*
 * Keeps the camera following the target along x only, holding the horizontal gap measured at
 * startup.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	[SerializeField]
	private Transform m_target;
	private Vector3 m_offset;

	void Start()
	{
		m_offset = m_target.position - transform.position;
	}

	void LateUpdate()
	{
		// Height and depth stay as they are, so the target can jump without moving the camera.
		transform.position = new Vector3(m_target.position.x - m_offset.x, transform.position.y, transform.position.z); 
	}
}
