// Stand-in for the Unity engine: only the members that the game's scripts and the example call.
// No physics, rendering or sound; PlayerPrefs keeps its values in memory. The plain static members
// marked "native side" are what the engine itself would drive; the example drives them here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			foreach(Component component in original.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			GameObject.live.Remove(obj as GameObject);
		}
	}

	public class GameObject : Object
	{
		// Native side: the objects of the open scene.
		public static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public Transform transform
		{
			get { return GetComponent<Transform>() ?? AddComponent<Transform>(); }
		}

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
		}

		public static GameObject Find(string name)
		{
			return live.Find(o => o.name == name && o.activeSelf);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		// Calls the method, public or not, on each of this object's scripts that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach(MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if(method != null)
				{
					method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
		// Native side: the Invoke calls waiting for their time.
		public static List<(MonoBehaviour script, string methodName, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		public static void print(object message)
		{
			Console.WriteLine("log: " + message);
		}

		public void Invoke(string methodName, float time)
		{
			invokes.Add((this, methodName, Time.time + time));
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 position, localPosition;
		public Quaternion rotation;

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation.eulerAngles += new Vector3(xAngle, yAngle, zAngle);
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	// Keeps the angles themselves: nothing here renders a rotation.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Application
	{
		// Native side: the scene load under way; the engine opens its scene once progress reaches 1.
		public static AsyncOperation loading;

		public static void LoadLevel(string name)
		{
			LoadLevelAsync(name).progress = 1;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return loading = new AsyncOperation { scene = name };
		}
	}

	public class AsyncOperation
	{
		public string scene;
		public float progress;
		public bool isDone;
	}

	public enum KeyCode
	{
		Escape, Space
	}

	public static class Input
	{
		// Native side: the keys pressed in this frame.
		public static List<KeyCode> keys = new List<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		// A key is pressed for one frame here, so it is also let go in that frame.
		public static bool GetKeyUp(KeyCode key)
		{
			return GetKey(key);
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}

	public static class Time
	{
		// time is native side: the seconds the example's frames have run.
		public static float timeScale = 1, time;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Button : Component
	{
	}

	public class Image : Component
	{
	}
}
