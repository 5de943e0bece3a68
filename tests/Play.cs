using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its progress in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the start as a player does; every test begins from a new game.
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Screen.width = 1080;
		Screen.height = 1920;
		Host.Load("Title");
		Host.Press("PushStartBt");
	}

	public void Dispose() { Console.SetOut(console); }

	protected static game_main Game { get { return (game_main)Host.Script; } }
	protected static Vector3 Map { get { return Game.AllMap.transform.localPosition; } }
	protected static Vector3 Panel { get { return Game.ItemUpWindow.transform.localPosition; } }
	protected static (bool, bool, bool) Arrows { get { return (Game.BtLeft.activeSelf, Game.BtRight.activeSelf, Game.BtDown.activeSelf); } }

	// Loads the game scene on that view with the progress set so far.
	protected static void Enter(int view)
	{
		g_root.ichi = view;
		Host.Load("Game_01");
	}

	// Presses the buttons and returns what they printed.
	protected string Press(params string[] buttons)
	{
		output.GetStringBuilder().Clear();
		foreach (var button in buttons) Host.Press(button);
		return output.ToString();
	}

	// Turns dial i (button prefix + i) code[i - 1] times.
	protected void SetDials(string prefix, params int[] code)
	{
		for (int i = 0; i < code.Length; i++)
			for (int turn = 0; turn < code[i]; turn++) Press(prefix + (i + 1));
	}
}
