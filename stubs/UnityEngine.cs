// Stand-in for the Unity engine, the host, which is not rebuilt here: only the members that the
// scripts in src/, GameLayer and the start call, each doing what Unity does with it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// A copy with the original's pose and copies of its components.
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component c in original.components)
				if (!(c is Transform))
					copy.components.Add(c.CopyTo(copy));
			return copy;
		}
	}

	public class GameObject : Object
	{
		// The objects of the loaded scene.
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		// As in Unity, inactive objects are not found.
		public static GameObject Find(string name) { return scene.Find(g => g.activeSelf && g.name == name); }

		// Calls the method, private or public, on each component that has it; a returned IEnumerator
		// starts as a coroutine, and after Update the coroutines go on.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				object result = m == null ? null : m.Invoke(c, BindingFlags.DoNotWrapExceptions, null,
					m.GetParameters().Length == 0 ? null : new[] { value }, null);
				if (result is IEnumerator)
					((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
				if (methodName == "Update" && c is MonoBehaviour)
					((MonoBehaviour)c).StepCoroutines();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		// A copy with the same field values, on another object.
		internal virtual Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		List<Coroutine> coroutines = new List<Coroutine>();

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine };
			if (c.Resume())
				coroutines.Add(c);
			return c;
		}

		// Each waiting coroutine counts down this frame's Time.deltaTime, then goes on.
		internal void StepCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				c.wait -= Time.deltaTime;
				if (c.wait <= 0 && !c.Resume())
					coroutines.Remove(c);
			}
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour m = (MonoBehaviour)base.CopyTo(owner);
			m.coroutines = new List<Coroutine>();
			return m;
		}
	}

	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal float wait;

		// Runs to the next yield; false once the routine has ended.
		internal bool Resume()
		{
			if (!routine.MoveNext())
				return false;
			WaitForSeconds w = routine.Current as WaitForSeconds;
			wait = w == null ? 0 : w.seconds;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		// Objects have no parents here, so the local position is the position.
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 eulerAngles { get; set; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public static class Time
	{
		// Set by the start or a test before each step.
		public static float deltaTime { get; set; }
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static float value { get { return (float)source.NextDouble(); } }

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 p;
				do p = new Vector3(value * 2 - 1, value * 2 - 1, value * 2 - 1); while (p.magnitude > 1);
				return p;
			}
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }

		// The shortest turn from current to target, in degrees from -180 to 180.
		public static float DeltaAngle(float current, float target)
		{
			float delta = (target - current) % 360;
			if (delta > 180)
				delta -= 360;
			else if (delta <= -180)
				delta += 360;
			return delta;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		// A key never set reads "" or 0.
		static T Get<T>(string key, T unset)
		{
			object v;
			return prefs.TryGetValue(key, out v) && v is T ? (T)v : unset;
		}

		public static string GetString(string key) { return Get(key, ""); }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get; private set; }

		// There are no build settings here: the name or the index asked for reads back, the other
		// reads "" or -1. As when Unity loads a scene, the old scene's objects are gone.
		public static void LoadLevel(string name) { Load(name, -1); }
		public static void LoadLevel(int index) { Load("", index); }

		static void Load(string name, int index)
		{
			loadedLevelName = name;
			loadedLevel = index;
			GameObject.scene.Clear();
		}

		public static void Quit() { Debug.Log("Application.Quit: the game asks to quit"); }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// The keys released in this frame, marked by the start or a test.
		public static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
	}

	public class TextMesh : Component { public string text; }
	public class AudioSource : Component { public float volume = 1; }
	public class Collider : Component { }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class GUITexture : Component { }
}
