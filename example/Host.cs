// The start: does Unity's part for the game and no more. It loads a scene, wires the scene's
// objects into the script's public fields, calls Start and Update, and calls the button handler
// named on each line of its input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	// The objects that the scenes only show later; all others start shown.
	static readonly string[] startHidden = {
		"ContButton",
		"ItemICon_A", "ItemICon_B", "ItemICon_C", "ItemICon_D", "ItemICon_E",
		"ItemICon_F", "ItemICon_G", "ItemICon_H", "ItemICon_I", "ItemICon_J", "ItemICon_Waku",
		"Serifu001", "Serifu002", "Serifu101", "Serifu102",
		"Houki_L", "Houki_R", "Juice", "Juice_S", "DoorOpen", "DoorAnime" };

	public static string Scene;
	public static MonoBehaviour Script;
	public static bool Ended;

	// Argument: the screen size WIDTHxHEIGHT, 1080x1920 (a tall phone) when none is given.
	public static void Main(string[] args)
	{
		var size = (args.Length > 0 ? args[0] : "1080x1920").Split('x');
		Screen.width = int.Parse(size[0]);
		Screen.height = int.Parse(size[1]);
		Load("Title");
		string line;
		while (!Ended && (line = Console.ReadLine()) != null)
			if (line.Trim() != "") Press(line.Trim());
	}

	public static void Load(string scene)
	{
		Scene = scene;
		Ended = false;
		if (scene == "Title") Script = Build<g_root>(1);
		else if (scene == "Game_01" || scene == "Game_02") Script = Build<game_main>(12);
		else { Ended = true; return; } // Ending and Ending_B run no script of this game
		Call("Start");
	}

	static T Build<T>(int sounds) where T : MonoBehaviour, new()
	{
		var root = new GameObject(typeof(T).Name);
		for (int i = 1; i <= sounds; i++)
			root.AddComponent<AudioSource>().clip = new AudioClip { name = $"sound{i:00}" };
		var script = root.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, new GameObject(field.Name, !startHidden.Contains(field.Name)));
			else if (field.GetValue(script) is GameObject[] objects)
				for (int i = 0; i < objects.Length; i++) objects[i] = new GameObject($"{field.Name}[{i}]");
			else if (field.GetValue(script) is Sprite[] sprites)
				for (int i = 0; i < sprites.Length; i++) sprites[i] = new Sprite { name = $"{field.Name}[{i}]" };
		}
		return script;
	}

	// Calls the script's public method of that name, as a button's OnClick does, then runs one second of frames.
	public static void Press(string button)
	{
		var method = Script.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
		if (method == null || method.ReturnType != typeof(void))
		{
			Console.WriteLine($"{Scene} has no button {button}");
			return;
		}
		method.CreateDelegate<Action>(Script)();
		if (Application.quitAsked)
		{
			Application.quitAsked = false;
			Ended = true;
		}
		else if (SceneManager.sceneAsked != null)
		{
			var scene = SceneManager.sceneAsked;
			SceneManager.sceneAsked = null;
			Load(scene);
		}
		for (int frame = 0; frame < 60 && !Ended; frame++) Call("Update");
	}

	static void Call(string name)
	{
		Script.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).CreateDelegate<Action>(Script)();
	}
}
