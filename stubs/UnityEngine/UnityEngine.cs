// Stands in for the Unity engine: only what src/ and example/ call.
global using Vector2 = UnityEngine.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute;
	public class RangeAttribute(float min, float max) : Attribute;
	public struct Quaternion;
	public enum Color { white, red }
	public enum KeyCode { Return, Space, Mouse0 }
	public record struct LayerMask(int value);
	public record Collision2D(GameObject gameObject);
	public class Transform { public Vector3 position, right = new(1, 0); public Quaternion rotation; public Transform parent; }
	public class Rigidbody2D : Component { public Vector2 velocity; }
	public class Collider2D : Component;
	public class BoxCollider2D : Collider2D { public Vector2 size; }
	public class SpriteRenderer : Component { public Color color; }
	public class Animator : Component { public string state; public void Play(string stateName) => state = stateName; }
	public class MonoBehaviour : Component { public bool started; public void Invoke(string methodName, float time) => Engine.invokes.Add((this, GetType().GetMethod(methodName, Engine.Members)?.Name ?? throw new MissingMethodException(methodName), Time.time + time)); }
	public static class Time { public static float timeScale = 1, time; }
	public static class Mathf { public static int Abs(int value) => Math.Abs(value); }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

	public record struct Vector3(float x, float y, float z = 0)
	{
		public static Vector3 down => new(0, -1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
	}

	public class Object
	{
		public static implicit operator bool(Object o) => o != null && Engine.objects.Contains(o as GameObject ?? ((Component)o).gameObject);
		/// <summary>
		/// This removes the object at once. Unity destroys it only after the current frame's update
		/// loop.
		/// </summary>
		public static void Destroy(GameObject gameObject) => Engine.objects.Remove(gameObject);
		public static void DontDestroyOnLoad(GameObject gameObject) => gameObject.kept = true;
		public static T FindObjectOfType<T>() => Engine.Live<T>().FirstOrDefault();

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, transform = new() { position = position } };
			original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public bool enabled = true;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class GameObject : Object
	{
		public string name, tag;
		public int layer;
		public bool kept;
		public Transform transform = new();
		public List<Component> components = [];

		public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

		public T AddComponent<T>(object fields = null) where T : Component, new()
		{
			var component = new T();
			Add(component);
			// Properties of the anonymous object set non-public instance fields of the same name.
			// Unity's AddComponent takes no such argument and runs Awake during the call, while
			// here Awake waits for the next Frame.
			fields?.GetType().GetProperties().ToList().ForEach(p => typeof(T).GetField(p.Name, Engine.Members).SetValue(component, p.GetValue(fields)));
			return component;
		}

		public void Add(Component component) { component.gameObject = this; components.Add(component); }
	}

	public static class Input
	{
		public static string keys;
		static bool Has(string word) => keys.Split(' ').Contains(word);
		public static bool GetKeyDown(KeyCode key) => Has(key.ToString());
		public static float GetAxisRaw(string axisName) => Has(axisName) ? 1 : Has("-" + axisName) ? -1 : 0;
	}

	public static class Physics2D
	{
		public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, LayerMask layerMask) =>
			Engine.Overlapping(point, size).Find(c => (layerMask.value & 1 << c.gameObject.layer) > 0);
	}

	public static class Engine
	{
		public static List<GameObject> objects = [];
		public static List<(MonoBehaviour script, string method, float time)> invokes = [];
		public const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;

		public static List<T> Live<T>() => objects.SelectMany(g => g.components).OfType<T>().ToList();
		public static List<BoxCollider2D> Overlapping(Vector2 point, Vector2 size) => Live<BoxCollider2D>().FindAll(c =>
			c.enabled && Math.Abs(point.x - c.transform.position.x) * 2 < size.x + c.size.x && Math.Abs(point.y - c.transform.position.y) * 2 < size.y + c.size.y);

		public static void Frame(string keys)
		{
			Input.keys = keys;
			var delta = 0.02f * Time.timeScale;
			Time.time += delta;
			var fresh = Live<MonoBehaviour>().FindAll(s => !s.started);
			fresh.ForEach(s => s.started = true);
			Send("Awake", fresh);
			Send("Start", fresh);
			Send("FixedUpdate");
			// Bodies move only by their velocity here. Unity would also apply gravity and resolve
			// collisions.
			Live<Rigidbody2D>().ForEach(b => b.transform.position += b.velocity * delta);
			foreach (var a in Live<BoxCollider2D>().FindAll(c => c.enabled))
			{
				foreach (var b in Overlapping(a.transform.position, a.size).FindAll(b => b.gameObject != a.gameObject))
				{
					// Both messages go to every overlapping pair on every frame. Unity sends an
					// Enter message only when contact begins.
					Send("OnTriggerEnter2D", a.gameObject.components, b);
					Send("OnCollisionEnter2D", a.gameObject.components, new Collision2D(b.gameObject));
				}
			}
			Send("Update");
			foreach (var due in invokes.FindAll(i => i.time <= Time.time))
			{
				invokes.Remove(due);
				Send(due.method, [due.script]);
			}
			Send("LateUpdate");
		}

		static void Send(string message, IEnumerable<Component> components = null, params object[] args)
		{
			foreach (var script in (components ?? Live<Component>()).OfType<MonoBehaviour>().ToList().Where(s => s && s.enabled && s.started))
			{
				script.GetType().GetMethod(message, Members)?.Invoke(script, args);
			}
		}
	}
}

namespace UnityEngine.UI { public class Text : Component { public string text; } }

namespace UnityEngine.SceneManagement
{
	public record Scene(string name, Action load) { public int buildIndex => SceneManager.scenes.IndexOf(this); }

	public static class SceneManager
	{
		public static List<Scene> scenes = [];
		static Scene s_active;

		public static Scene GetActiveScene() => s_active;
		public static void LoadScene(string sceneName) => LoadScene(scenes.FindIndex(s => s.name == sceneName));

		public static void LoadScene(int sceneBuildIndex)
		{
			// The scene switches at once. Unity finishes a LoadScene call in the next frame.
			Engine.objects.RemoveAll(g => !g.kept);
			(s_active = scenes[sceneBuildIndex]).load();
		}
	}
}
