/*
 * Spawns copies of one prefab here at random intervals, with each spawn scheduling the next one.
 */
using UnityEngine;

public class ObjectSpawner : MonoBehaviour {
	[SerializeField]
	private int m_minTime;
	[SerializeField]
	private int m_maxTime;

	[SerializeField]
	private GameObject m_gameObject;
	private float m_repeatRate;

	// Use this for initialization
	void Start () {
		// The int overload of Random.Range leaves out its max, so a range of 2 to 5 waits 2, 3 or
		// 4 seconds.
		this.Invoke("SpawnObject", Random.Range(m_minTime, m_maxTime));
	}

	void SpawnObject() {
		Instantiate(m_gameObject, transform.position, transform.rotation);
		m_repeatRate = Random.Range(m_minTime, m_maxTime);
		this.Invoke("SpawnObject", m_repeatRate);
	}
}
