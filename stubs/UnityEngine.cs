// A plain stand-in for the Unity engine, which these machines lack: only the members that the
// scripts in src/ and the example call, doing their work in memory. There is no renderer and no
// sound; scenes are built by the example.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

// The scripts import UnityEngine.UI but use none of its types. A namespace reaches another
// assembly only through a type, so it holds one empty internal class.
namespace UnityEngine.UI { static class Namespace { } }

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object obj) { return !ReferenceEquals(obj, null); }

		/// <summary>A script of that type on an active live GameObject, else null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			return GameObject.live.Where(obj => obj.activeSelf)
				.SelectMany(obj => obj.components).FirstOrDefault(type.IsInstanceOfType);
		}

		public static void Destroy(Object obj) { GameObject.live.Remove(obj as GameObject); }
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>Calls the method of that name, public or private, on each component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void Save() { }

		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		/// <summary>Set at once; the example loads the scene after the current frame.</summary>
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			loadedLevelName = name;
		}
	}

	public static class Screen
	{
		public const int width = 1280;
		public const int height = 720;
	}

	public struct Vector2
	{
		internal readonly float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		readonly float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	/// <summary>current is the click of this frame, or null when there is none.</summary>
	public class Event
	{
		public static Event current;
		public Vector2 mousePosition;
	}

	public enum TextAnchor { MiddleCenter }

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public class Texture2D : Object
	{
		public readonly int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		public static bool Button(Rect position, string text)
		{
			return Event.current != null && position.Contains(Event.current.mousePosition);
		}

		public static void DrawTexture(Rect position, Texture2D image) { }

		public static void Label(Rect position, string text) { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log("PlayOneShot " + clip.name + " at " + volumeScale);
		}
	}
}
