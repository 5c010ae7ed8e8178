/*
 * Spawns ground pieces picked at random from a prefab list, each one placed at this object's
 * position. After each spawn it computes the x this object must reach before the next spawn.
 * Update checks that distance every frame, so the chain only continues while this object moves
 * right.
 */
using UnityEngine;

public class GroundManager : MonoBehaviour 
{
	private float m_startTime;
	private float m_nextSpawnAtXPos;

	[SerializeField]
	private GameObject[] m_grounds;
	private GameObject m_nextGround;
	[SerializeField]
	private int m_minDistBetween;
	[SerializeField]
	private int m_maxDistBetween;

	void Start() {
		m_nextGround = m_grounds[Random.Range(0, m_grounds.Length)];
		this.Invoke("SpawnGround", m_startTime);
	}

	void Update() {
		if(transform.position.x >= m_nextSpawnAtXPos) {
			SpawnGround();
		}
	}

	private void SpawnGround() {
		GameObject g = Instantiate(m_nextGround, transform.position, transform.rotation);
		m_nextGround = m_grounds[Random.Range(0, m_grounds.Length)];
		float xPosObjSize = g.GetComponent<BoxCollider2D>().size.x / 2;
		float xPosNextObjSize = m_nextGround.GetComponent<BoxCollider2D>().size.x / 2;

		// Half widths keep the two pieces from overlapping, and the int Random.Range excludes its
		// max. With widths 10 and 6 and a gap of 2 to 5, the next spawn comes at x + 5 + 3 + (2, 3
		// or 4).
		m_nextSpawnAtXPos = transform.position.x + xPosObjSize + xPosNextObjSize + Random.Range(m_minDistBetween, m_maxDistBetween);
	}
}
