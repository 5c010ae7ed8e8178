/*
 * Keeps one object named "MusicPlayer" alive across scene loads and destroys differently named
 * copies that find it already present.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
	public GameObject musicPlayer;

	void Awake()
	{
		musicPlayer = GameObject.Find("MusicPlayer");
		if (musicPlayer == null)
		{
			musicPlayer = gameObject;
			musicPlayer.name = "MusicPlayer";

			DontDestroyOnLoad(musicPlayer);
		}
		else if (gameObject.name != "MusicPlayer")
		{
			Destroy(gameObject);
		}
	}
}
