// The engine's part: makes the scenes and plays a frame per line of keys.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Load();
		SceneManager.LoadScene(0);
		// Each input line is one frame's keys as space-separated words, such as "Space -Vertical",
		// and the loop ends when ReadLine returns null at the end of input.
		while (System.Console.ReadLine() is { } line)
		{
			Engine.Frame(line);
			// A missing component gives null through ?., which prints as nothing, so an object
			// without Animator, Text or SpriteRenderer shows only its name and position.
			System.Console.WriteLine(SceneManager.GetActiveScene().name + string.Concat(Engine.objects.ConvertAll(g =>
				$" | {g.name} {g.transform.position.x:0.##},{g.transform.position.y:0.##} {g.GetComponent<Animator>()?.state}{g.GetComponent<Text>()?.text} {g.GetComponent<SpriteRenderer>()?.color}")));
		}
	}

	// Made before any scene: prefabs.
	public static void Load()
	{
		// The first LoadScene removes every object not kept, so this hazard and the grounds below
		// stay only as templates held by the spawner and the ground manager.
		var hazard = Make("Hazzard");
		hazard.AddComponent<Rigidbody2D>();
		hazard.AddComponent<ObjectMove>(new { m_speed = 3f });
		// Both ground prefabs are on layer 8, the one bit set in the player's ground mask, with
		// widths 6 and 10.
		GameObject[] grounds = [Make("Ground", 0, 0, null, 6, 8), Make("Ground", 0, 0, null, 10, 8)];
		SceneManager.scenes = [
			new("Menu", () =>
			{
				Make("Music", 0, 5).AddComponent<MusicPlayer>();
				Make("Door", 10, 0).AddComponent<MainMenu>(new { playerRb = Make("Player", 0, 0).AddComponent<Rigidbody2D>() });
			}),
			new("Tutorial", () => Make("Tutorial").AddComponent<Tutorial>()),
			new("Game", () =>
			{
				Make("Music", 0, 5).AddComponent<MusicPlayer>();
				var player = Make("Player", 0, 1);
				player.AddComponent<Animator>();
				player.AddComponent<SpriteRenderer>();
				player.AddComponent<Rigidbody2D>();
				player.AddComponent<PlayerController>(new { m_moveSpeed = 5f, m_jumpSpeed = 8f, m_groundLayerMask = new LayerMask(1 << 8), m_playerCol = player.GetComponent<BoxCollider2D>() });
				var level = Make("Level", 0, 5);
				level.transform.parent = player.transform;
				level.AddComponent<LevelManager>(new { m_slowMotion = 0.2f, m_distanceText = level.AddComponent<Text>(), m_goalDistance = 100f, m_timeToRestart = 1f });
				Make("Ground", 0, 0, null, 20, 8);
				Make("Camera", 15, 1, player).AddComponent<ObjectSpawner>(new { m_minTime = 2, m_maxTime = 5, m_gameObject = hazard });
				Make("Ground Maker", 10, 0, player).AddComponent<GroundManager>(new { m_grounds = grounds, m_minDistBetween = 1, m_maxDistBetween = 4 });
				Make("Cleaner", -30, 0.5f, player).AddComponent<SceneCleaner>();
			}),
			new("Satan", () => { })];
	}

	/// <summary>
	/// Each object gets its name as its tag and a collider of the given width and height 1. Passing
	/// follow adds a CameraController aimed at that object's transform.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, GameObject follow = null, float width = 1, int layer = 0)
	{
		var gameObject = new GameObject(name) { tag = name, layer = layer, transform = new() { position = new(x, y) } };
		gameObject.AddComponent<BoxCollider2D>().size = new(width, 1);
		// follow converts to bool through Object's implicit operator, so null or an object no
		// longer in Engine.objects adds no controller.
		if (follow)
		{
			gameObject.AddComponent<CameraController>(new { m_target = follow.transform });
		}
		return gameObject;
	}
}
