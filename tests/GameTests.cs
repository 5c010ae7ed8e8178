/*
 * Plays the example scenes frame by frame with fixed key lines and checks the resulting state.
 * Prefabs are built once in the static constructor. Both tests share the static engine and scene
 * state, so each one starts by loading a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	static GameTests() => Program.Load();

	static GameObject Play(string keys, int frames = 1)
	{
		while (frames-- > 0)
		{
			Engine.Frame(keys);
		}
		return GameObject.Find("Player");
	}

	[Fact]
	public void MenuLeadsToGameWhereTheWorldRunsAndAHazardKills()
	{
		SceneManager.LoadScene(0);
		Play("Return");
		Assert.True(Play("", 50) == null && GameObject.Find("MusicPlayer"));
		var player = Play("Space -Vertical", 500);
		var x = player.transform.position.x;
		var hazard = GameObject.Find("Hazzard");
		Assert.Equal((false, x + 15, true, $"{100 - (int)x}", -3f), ((bool)GameObject.Find("Music"), GameObject.Find("Camera").transform.position.x,
			GameObject.Find("Ground").transform.position.x > 10, Object.FindObjectOfType<UnityEngine.UI.Text>().text, hazard.GetComponent<Rigidbody2D>().velocity.x));
		// Giving the player the hazard's Transform puts both colliders at one point, so the next
		// frames send the overlap messages.
		player.transform = hazard.transform;
		Play("", 2);
		Assert.Equal((Color.red, false, 0.2f), (player.GetComponent<SpriteRenderer>().color, player.GetComponent<PlayerController>().enabled, Time.timeScale));
		// At time scale 0.2, each frame adds 0.004 to Time.time, so 251 frames carry it past the
		// m_timeToRestart of 1 set in Program. After that the test expects a new Player and a time
		// scale of 1.
		Assert.Equal((false, 1f), (Play("", 251) == player, Time.timeScale));
	}

	[Fact]
	public void PlayerRunsJumpsCrouchesAndReachesTheGoal()
	{
		SceneManager.LoadScene("Game");
		var body = Play("").GetComponent<Rigidbody2D>();
		var animator = body.GetComponent<Animator>();
		Assert.Equal((5f, "PlayerMovement"), (body.velocity.x, animator.state));
		Play("Horizontal");
		Assert.Equal(10, body.velocity.x);
		Play("-Horizontal Vertical");
		Assert.Equal(new(2.5f, 8), body.velocity);
		Play("", 10);
		body.velocity = default;
		Play("Vertical");
		Assert.Equal((0f, "PlayerJump"), (body.velocity.y, animator.state));
		Play("-Vertical");
		Assert.Equal((false, "PlayerCrouch"), (body.GetComponent<BoxCollider2D>().enabled, animator.state));
		body.transform.position = new(99.5f, 1);
		Assert.Null(Play(""));
	}
}
