/*
 * Shows the remaining whole-unit distance to the goal each frame and loads the "Satan" scene once
 * it is within 1. It also handles player death by slowing time and then reloading the current
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
	[Range(0f, 1f)]
	[SerializeField]
	private float m_slowMotion;
	[SerializeField]
	private Text m_distanceText;
	[SerializeField]
	private float m_goalDistance;
	[SerializeField]
	private float m_timeToRestart;

	public void PlayerIsDead()
	{
		FindObjectOfType<PlayerController>().enabled = false;
		// Invoke counts scaled time, so a slowMotion of 0.5 doubles the real wait, and at 0 the
		// restart would not fire.
		Time.timeScale = m_slowMotion;

		Invoke("ResetLevel", m_timeToRestart);
	}

	void ResetLevel()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

	void Update()
	{
		// Both values are truncated first: a parent x of 98.7 with a goal of 100 gives -2, shown
		// as "2".
		var goal = (int)transform.parent.position.x - (int)m_goalDistance;

		m_distanceText.text = Mathf.Abs(goal).ToString();

		if (Mathf.Abs(goal) <= 1)
		{
			SceneManager.LoadScene("Satan");
		}
	}
}
