// Stands in for the Unity engine: only what the game calls.
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public class GameObject
	{
		public static List<GameObject> scene = new();
		public string name;
		public Transform transform = new();
		public bool activeSelf = true;
		public List<MonoBehaviour> components = new();
		public GameObject(string name) { this.name = name; scene.Add(this); }
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : MonoBehaviour, new() { components.Add(new T { gameObject = this }); return (T)components[^1]; }
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T GetComponentInChildren<T>() => scene.Where(o => o.transform.IsChildOf(transform)).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => scene.Find(o => o.name == name);
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation, localRotation;
		public Transform parent;
		public Transform root => parent?.root ?? this;
		public bool IsChildOf(Transform other) => this == other || parent?.IsChildOf(other) == true;
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		public bool enabled = true;
		bool started;
		List<(string methodName, float time)> invokes = new();
		public Transform transform => gameObject.transform;
		public static T Instantiate<T>(T original) where T : MonoBehaviour, new() => new GameObject(original.gameObject.name).AddComponent<T>();
		/// <summary>
		/// Removes the object and its descendants at once, while Unity destroys them only after the
		/// current frame's updates.
		/// </summary>
		public static void Destroy(GameObject obj) => GameObject.scene.RemoveAll(o => o.transform.IsChildOf(obj.transform));
		public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));
		void Call(string methodName) => GetType().GetMethod(methodName, Instance | NonPublic)?.Invoke(this, null);

		public static void Frame()
		{
			var behaviours = GameObject.scene.SelectMany(o => o.components).ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (var behaviour in behaviours)
			{
				// Runs for disabled behaviours and inactive objects too, which Unity skips.
				behaviour.Call("Update");
				foreach (var invoke in behaviour.invokes.Where(i => i.time <= Time.time).ToList())
				{
					behaviour.invokes.Remove(invoke);
					behaviour.Call(invoke.methodName);
				}
			}
			Time.time++;
		}
	}

	public static class Input
	{
		public static KeyCode? key;
		public static Dictionary<string, float> axes = new();
		public static bool GetKeyDown(KeyCode keyCode) => key == keyCode;
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public class Camera : MonoBehaviour { }
	public class SerializeField : System.Attribute { }
	public enum KeyCode { Space }
	/// <summary>
	/// deltaTime is fixed at 1, unlike Unity's measured frame time.
	/// </summary>
	public static class Time { public static float time, deltaTime = 1; }
	public record struct Vector3(float x, float y, float z) { public override string ToString() => $"({x}, {y}, {z})"; }
	public record struct Quaternion(Vector3 eulerAngles) { public static Quaternion identity; public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z)); }
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { }
	public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Clears all objects at once, while Unity completes a scene load only in a later frame.
	/// </summary>
	public static class SceneManager { public static void LoadScene(int sceneIndex) { GameObject.scene.Clear(); System.Console.WriteLine("Scene " + sceneIndex); } }
}
