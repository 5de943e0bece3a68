// A stand-in for the Unity engine, not the engine: only the members the game's scripts call.
// It draws and plays nothing; it prints one line for each change a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		public T GetComponent<T>() where T : Component, new() { return gameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() where T : Component { return gameObject.GetComponents<T>(); }
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		public bool activeSelf { get; private set; }
		readonly List<Component> components = new List<Component>();

		// The scene sets an object's first state; only later changes are printed.
		public GameObject(string name, bool active = true)
		{
			this.name = name;
			activeSelf = active;
			transform = new Transform { gameObject = this };
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}

		// True while a component's constructor and field initializers run.
		internal static bool creating;

		public T AddComponent<T>() where T : Component, new()
		{
			creating = true;
			T component;
			try { component = new T(); } finally { creating = false; }
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Attaches the component the first time it is asked for, in place of the scene having attached it.
		public T GetComponent<T>() where T : Component, new()
		{
			return components.OfType<T>().FirstOrDefault() ?? AddComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }
	}

	public class Transform : Component
	{
		Vector3 position;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; Console.WriteLine(gameObject.name + " moved to " + value); }
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() { return FormattableString.Invariant($"({x}, {y}, {z})"); }
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip) { Console.WriteLine("play " + clip.name); }
	}

	public static class AudioListener
	{
		static float level = 1f;

		public static float volume
		{
			get { return level; }
			set { level = value; Console.WriteLine(FormattableString.Invariant($"volume {value}")); }
		}
	}

	public class Sprite
	{
		public string name;
	}

	// Ints kept in memory; Save writes them to PlayerPrefs.txt in the working directory, read back on first use.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (var line in File.ReadAllLines(path))
					{
						var pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1], CultureInfo.InvariantCulture);
					}
			}
			return values;
		}

		public static int GetInt(string key) { return Values().TryGetValue(key, out var value) ? value : 0; }

		public static void SetInt(string key, int value) { Values()[key] = value; }

		public static void Save() { File.WriteAllLines(path, Values().Select(pair => pair.Key + "=" + pair.Value)); }
	}

	public static class Input
	{
		public static bool multiTouchEnabled;
	}

	// The device's screen: the start sets its size. As in the engine, it may not be read while a
	// component is created, only from Awake or Start on.
	public static class Screen
	{
		static int screenWidth = 1080, screenHeight = 1920;
		public static int width { get { return Read("width", screenWidth); } set { screenWidth = value; } }
		public static int height { get { return Read("height", screenHeight); } set { screenHeight = value; } }

		static int Read(string name, int value)
		{
			if (GameObject.creating) throw new InvalidOperationException("Screen." + name + " is read while a component is created; read it in Awake or Start");
			return value;
		}
	}

	public static class Application
	{
		// Set by Quit for the start to act on after the button.
		public static bool quitAsked;

		public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }

		public static void Quit() { quitAsked = true; Console.WriteLine("quit"); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value;

		public string text
		{
			get { return value; }
			set { this.value = value; Console.WriteLine(gameObject.name + " text " + value.Replace("\n", "\\n")); }
		}
	}

	public class Image : Component
	{
		Sprite picture;

		public Sprite sprite
		{
			get { return picture; }
			set { picture = value; Console.WriteLine(gameObject.name + " sprite " + value.name); }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The scene last asked for, for the start to load after the button.
		public static string sceneAsked;

		public static void LoadScene(string sceneName) { sceneAsked = sceneName; Console.WriteLine("scene " + sceneName); }
	}
}
