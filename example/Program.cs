// The start: does the engine's part for the scripts in src/, and no more. It builds each scene's
// objects in code, starts them, runs frames (Update, then OnGUI), sends them the messages that
// buttons and game code would send, and prints one line after each command.
// Usage: [Scene] command...   where a command is Name, Name:value or click:x,y
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program
{
	static readonly Type[] game = { typeof(CharacterManager), typeof(MissionManager), typeof(GameManager), typeof(GameUI), typeof(audiotarget) };

	/// <summary>The scenes of the build and the scripts each holds; any other name loads an empty scene.</summary>
	static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]>
	{
		["Mainmenu"] = new[] { typeof(ChooseAircraft) },
		["MissionSelect"] = new[] { typeof(missioncanvas) },
		["Mission"] = game,
		["QuickPlay"] = game,
		["Dogfight"] = new[] { typeof(Dogfight) },
		["MissionAccomplished"] = new Type[0],
		["Classic"] = new Type[0],
		["Modern"] = new Type[0],
	};

	static string scene;
	static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

	public static void Main(string[] args)
	{
		int first = args.Length > 0 && scenes.ContainsKey(args[0]) ? 1 : 0;
		Load(first == 1 ? args[0] : "Mainmenu");
		Frame();
		foreach (string command in args.Skip(first))
		{
			string[] parts = command.Split(':');
			if (parts[0] == "click")
			{
				string[] xy = parts[1].Split(',');
				Event.current = new Event { mousePosition = new Vector2(float.Parse(xy[0]), float.Parse(xy[1])) };
			}
			else
				Send(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : null);
			Frame();
			Event.current = null;
		}
	}

	static void Load(string name)
	{
		objects.ForEach(UnityEngine.Object.Destroy);
		objects.Clear();
		scripts.Clear();
		scene = Application.loadedLevelName = name;
		foreach (Type type in scenes.TryGetValue(name, out Type[] types) ? types : new Type[0])
		{
			var obj = new GameObject(type.Name);
			objects.Add(obj);
			var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(obj, null);
			scripts.Add(script);
			foreach (var field in type.GetFields())
			{
				if (field.FieldType == typeof(GameObject))
				{
					var child = new GameObject(field.Name);
					child.SetActive(false);
					objects.Add(child);
					field.SetValue(script, child);
				}
				else if (field.FieldType == typeof(AudioClip))
					field.SetValue(script, new AudioClip { name = field.Name });
				else if (field.FieldType == typeof(Texture2D))
					field.SetValue(script, new Texture2D(256, 128));
			}
		}
		Send("Start");
	}

	static void Send(string message, object value = null)
	{
		foreach (GameObject obj in objects.ToArray())
			if (obj.activeSelf)
				obj.SendMessage(message, value);
	}

	/// <summary>Runs a frame, loads the scene that LoadLevel asked for in it, and prints the line.</summary>
	static void Frame()
	{
		Send("Update");
		Send("OnGUI");
		if (Application.loadedLevelName != scene)
			Load(Application.loadedLevelName);
		string line = "[" + scene + "] active:";
		foreach (GameObject obj in objects.Where(obj => obj.activeSelf))
			line += " " + obj.name;
		line += ";";
		foreach (string key in new[] { "Plane", "Mission", "highscore", "video" })
			line += " " + key + "=" + PlayerPrefs.GetInt(key);
		line += ";";
		foreach (MonoBehaviour script in scripts)
			foreach (var field in script.GetType().GetFields().Where(field => field.FieldType.IsPrimitive || field.FieldType.IsEnum))
				line += " " + script.GetType().Name + "." + field.Name + "=" + field.GetValue(script);
		Console.WriteLine(line);
	}
}
