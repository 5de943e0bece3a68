/*
 * Checks the title scene: when Continue shows, how a new game resets progress and picks its scene
 * from the screen shape, restoring a save, the link and quit buttons, and Host.Main pressing
 * buttons read from input. Tests reload the title with Host.Load because the Play constructor has
 * already moved on to the game.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
	static g_root Title { get { return (g_root)Host.Script; } }

	[Fact]
	public void ContinueIsShownAtStartOnlyWhenASaveExists()
	{
		PlayerPrefs.SetInt("CHO_11_d_check", 0);
		Host.Load("Title");
		Assert.False(Title.ContButton.activeSelf);
		PlayerPrefs.SetInt("CHO_11_d_check", 1);
		Host.Load("Title");
		Assert.True(Title.ContButton.activeSelf);
	}

	[Theory]
	[InlineData(1080, 1920, "Game_01")]
	[InlineData(1080, 1600, "Game_02")]
	public void NewGameResetsProgressAndPicksTheSceneByScreenShape(int width, int height, string scene)
	{
		// Every field starts away from its new-game value, so the reset is visible: view 1, move_r
		// 9 and zeros elsewhere.
		g_root.item_a = 5; g_root.pass_c = 1; g_root.shell_g = 1; g_root.hand = 3; g_root.ichi = 20; g_root.move_r = 0; g_root.se_on = 2;
		Screen.width = width;
		Screen.height = height;
		Host.Load("Title");
		Press("PushStartBt");
		Assert.Equal(scene, Host.Scene);
		Assert.Equal((0, 0, 0, 0, 1, 9, 0), (g_root.item_a, g_root.pass_c, g_root.shell_g, g_root.hand, g_root.ichi, g_root.move_r, g_root.se_on));
		Assert.Equal(new Vector3(0, 0, 0), Map);
	}

	[Fact]
	public void ContinueRestoresWhatTheSaveWrote()
	{
		g_root.item_a = 2; g_root.shell_a = 1; g_root.pass_b = 1; g_root.item_c = 1; g_root.se_on = 1;
		Enter(19);
		Press("SaveGame");
		Host.Load("Title");
		Press("PushStartBt");
		// The new game has reset progress and hand is changed here, so LoadGame has to bring back
		// the saved values and not those left in memory.
		g_root.hand = 3;
		Host.Load("Title");
		Press("LoadGame");
		Assert.Equal("Game_01", Host.Scene);
		Assert.Equal((2, 1, 1, 1, 1, 19, 0), (g_root.item_a, g_root.shell_a, g_root.pass_b, g_root.item_c, g_root.se_on, g_root.ichi, g_root.hand));
		Assert.Equal(new Vector3(-8000, 1500, 0), Map);
	}

	[Fact]
	public void MoreGamesOpensItsLink()
	{
		Host.Load("Title");
		Assert.Contains("open URL https://play.google.com/store/apps/dev?id=0000000000000000000", Press("TeldelinGames"));
	}

	[Fact]
	public void QuitEndsTheGame()
	{
		Host.Load("Title");
		Assert.Contains("quit", Press("CloseGame"));
		Assert.True(Host.Ended);
	}

	[Fact]
	public void TheStartPressesEachInputLineOnTheScreenItIsGiven()
	{
		// The blank line is skipped, Nope is reported, and CloseGame stops the loop, so the last
		// MoveRight never runs and the map moves only once.
		Console.SetIn(new StringReader("PushStartBt\nNope\n\nMoveRight\nCloseGame\nMoveRight\n"));
		// Calling Press with no buttons only clears the captured output.
		Press();
		Host.Main(new[] { "1080x1600" });
		Assert.Contains("Game_02 has no button Nope", output.ToString());
		Assert.Equal("Game_02", Host.Scene);
		Assert.Equal(new Vector3(-8000, 0, 0), Map);
		Assert.True(Host.Ended);
	}
}
