/*
 * Checks the game scene by pressing its buttons through Play and reading back g_root's static
 * progress fields, the map and item panel positions, and the printed output. Each test sets
 * progress first and then calls Enter, so the scene's Start reads those values. Host.Press runs
 * the handler and then a second of Update frames, so anything shown for only a few frames is
 * already gone when it returns. The text a Press returns is what those presses printed, which lets
 * a test look for a sound, a shown object, or nothing.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The Play constructor presses PushStartBt on the title before each test, so every test starts
/// from a new game's progress.
/// </summary>
public class GameTests : Play
{
	[Fact]
	public void SceneStartRestoresTheRoomFromProgress()
	{
		// These values go in before Enter because the scene reads them in Start; an item of 2
		// counts as used, so icon B stays hidden while A (3 shells) and G (1) show.
		g_root.item_a = 3; g_root.item_b = 2; g_root.item_d = 2; g_root.item_e = 2; g_root.item_g = 1; g_root.shell_a = 1; g_root.se_on = 2;
		Enter(38);
		// View 38 puts the map at (-7000, 4500) with the left and right arrows shown and the down
		// arrow hidden.
		Assert.Equal((new Vector3(-7000, 4500, 0), (true, true, false), 41), (Map, Arrows, g_root.move_r));
		Assert.Equal((true, false, true), (Game.ItemICon_A.activeSelf, Game.ItemICon_B.activeSelf, Game.ItemICon_G.activeSelf));
		Assert.Equal("×3", Game.ShellTextIcon.GetComponent<Text>().text);
		Assert.Equal((false, false, false, true, false, true, false), (Game.Rope.activeSelf, Game.Hasami.activeSelf, Game.Baketsu.activeSelf,
			Game.Juice.activeSelf, Game.Shell_A.activeSelf, Game.Shell_B.activeSelf, Game.Memo_A.activeSelf));
		// se_on of 2 restores the muted state: volume 0 and the BGM control hidden.
		Assert.Equal(("MUTE", 0f, false), (Game.SeText.GetComponent<Text>().text, AudioListener.volume, Game.BgmCtr.activeSelf));
	}

	[Fact]
	public void ArrowsAndZoomSpotsWalkTheViews()
	{
		Enter(1);
		Press("MoveRight");
		Assert.Equal((new Vector3(-8000, 0, 0), (true, true, false)), (Map, Arrows));
		// A zoom spot hides both side arrows and shows only the down arrow.
		Press("c1109_tansu");
		Assert.Equal((new Vector3(-9000, 0, 0), (false, false, true)), (Map, Arrows));
		Press("MoveDown", "MoveLeft", "MoveLeft");
		Assert.Equal(new Vector3(-3000, 4500, 0), Map);
		Enter(38);
		Press("MoveRight");
		Assert.Equal(new Vector3(-9000, 4500, 0), Map);
		// Changing item_d after Enter still changes where the next moves lead, so MoveLeft then
		// MoveRight now ends at (0, 6000) instead of (-9000, 4500).
		g_root.item_d = 2;
		Press("MoveLeft", "MoveRight");
		Assert.Equal(new Vector3(0, 6000, 0), Map);
		Press("c1140_futa", "MoveDown");
		Assert.Equal(new Vector3(0, 6000, 0), Map);
	}

	[Fact]
	public void AShellRaisesTheCountOnceAndShowsItsPanel()
	{
		Enter(8);
		Press("c1108_shell_a");
		// Panel x values in these tests are 1000 times the item's place in the alphabet: A gives
		// 1000, B 2000 and J 10000.
		Assert.Equal((1, "×1", new Vector3(1000, 0, 0)), (g_root.item_a, Game.ShellTextUP.GetComponent<Text>().text, Panel));
		Assert.Equal((false, true), (Game.Shell_A.activeSelf, Game.ItemICon_A.activeSelf));
		// The second press on the same shell prints nothing and leaves the count at 1.
		Assert.Equal("", Press("c1108_shell_a"));
		Assert.Equal(1, g_root.item_a);
	}

	/// <summary>
	/// Each row gives the view, the button that takes the item, the icon it must show, and its
	/// panel x (for example E, fifth letter, gives 5000).
	/// </summary>
	[Theory]
	[InlineData(6, "c1106_memo_a", "ItemICon_G", 7000)]
	[InlineData(25, "c1125_hasami", "ItemICon_B", 2000)]
	[InlineData(37, "c1136_driver", "ItemICon_C", 3000)]
	[InlineData(23, "c1123_baketsu", "ItemICon_D", 4000)]
	[InlineData(4, "c1104_bottle", "ItemICon_E", 5000)]
	public void TakingAnItemShowsItsIconAndPanel(int view, string button, string icon, int panel)
	{
		Enter(view);
		Assert.Contains(icon + " shown", Press(button));
		Assert.Equal(new Vector3(panel, 0, 0), Panel);
	}

	[Fact]
	public void AnIconIsSelectedByTheFirstTapAndShowsItsPanelOnTheSecond()
	{
		g_root.item_b = 1;
		Enter(1);
		Press("Icon_B");
		// The first tap makes B the item in hand (hand 2, B's place in A to J) and moves the
		// selection frame to (-232, -300) over the icon.
		Assert.Equal((2, true, new Vector3(-232, -300, 0)), (g_root.hand, Game.ItemICon_Waku.activeSelf, Game.ItemICon_Waku.transform.localPosition));
		Press("Icon_B");
		Assert.Equal(new Vector3(2000, 0, 0), Panel);
		Press("itemUPback");
		Assert.Equal(new Vector3(0, 0, 0), Panel);
		// Pressing ContinueGame while B is selected must not open B's panel.
		Press("Icon_B", "ContinueGame");
		Assert.Equal(new Vector3(0, 0, 0), Panel);
	}

	[Fact]
	public void ScissorsCutTheRopeSoTheBoxOpens()
	{
		g_root.item_b = 1;
		Enter(3);
		// Using the held scissors (item_b 1) on the lid sets item_b to 2, empties the hand, and
		// hides the rope, the icon and the frame.
		Press("Icon_B", "c1103_futa");
		Assert.Equal((2, 0), (g_root.item_b, g_root.hand));
		Assert.Equal((false, false, false), (Game.Rope.activeSelf, Game.ItemICon_B.activeSelf, Game.ItemICon_Waku.activeSelf));
		// The lid opens to (-3000, 0) only after the rope is gone.
		Press("c1103_futa");
		Assert.Equal(new Vector3(-3000, 0, 0), Map);
	}

	[Fact]
	public void JuiceOnTheBearGivesItemFWhichOpensTheCabinet()
	{
		g_root.item_e = 1;
		Enter(34);
		// Giving the juice shows the bear's second bubble, spends E (2), and grants F with its
		// panel at 6000.
		Assert.Contains("Serifu102 shown", Press("Icon_E", "c1134_bear"));
		Assert.Equal((2, 1, new Vector3(6000, 0, 0)), (g_root.item_e, g_root.item_f, Panel));
		Assert.Equal((true, true), (Game.ItemICon_F.activeSelf, Game.Juice.activeSelf));
		Enter(11);
		Press("Icon_F", "c1111_keyhole");
		Assert.Equal((2, new Vector3(-1000, 1500, 0)), (g_root.item_f, Map));
	}

	[Fact]
	public void ScrewdriverUndoesTheScrewAndTheBucketGoesOnTheSnowman()
	{
		g_root.item_c = 1;
		g_root.item_d = 1;
		Enter(22);
		// The screwdriver is spent and the screw hidden, but a second press on the screw is needed
		// to walk through to (-2000, 3000).
		Press("Icon_C", "c1122_neji");
		Assert.Equal((2, false), (g_root.item_c, Game.Neji.activeSelf));
		Press("c1122_neji");
		Assert.Equal(new Vector3(-2000, 3000, 0), Map);
		Enter(40);
		Press("Icon_D", "c1140_snowman");
		Assert.Equal((2, new Vector3(0, 6000, 0)), (g_root.item_d, Map));
	}

	[Fact]
	public void TheSealTradesSevenShellsForTheKey()
	{
		// Seven shells is enough: the trade sets item_a to 8, grants key J, and empties the hand;
		// the next test shows that six are refused.
		g_root.item_a = 7;
		Enter(18);
		var said = Press("Icon_A", "c1118_azarashi");
		Assert.Equal((8, 1, 0, new Vector3(10000, 0, 0)), (g_root.item_a, g_root.item_j, g_root.hand, Panel));
		Assert.Contains("ItemICon_J shown", said);
		Assert.Contains("Serifu002 shown", said);
	}

	[Fact]
	public void TheWrongItemOrTooFewShellsOnlyMakeTheSealOrTheBearSpeak()
	{
		g_root.item_a = 6;
		g_root.item_e = 1;
		Enter(18);
		Assert.Contains("Serifu001 shown", Press("Icon_A", "c1118_azarashi"));
		Assert.Equal((6, 0), (g_root.item_a, g_root.item_j));
		Enter(34);
		Assert.Contains("Serifu101 shown", Press("c1134_bear"));
		Assert.Equal((1, 0), (g_root.item_e, g_root.item_f));
	}

	[Fact]
	public void DialLockATurnsThroughFourValuesAndOpensTheDrawerOnItsCode()
	{
		Enter(14);
		// A dial's picture index is its press count mod 4: three presses show [3] and a fourth
		// wraps to [0].
		Press("c1114_A1", "c1114_A1", "c1114_A1");
		Assert.Equal("Dial_A_Pic[3]", Game.ButtonDial_A[0].GetComponent<Image>().sprite.name);
		Press("c1114_A1");
		Assert.Equal("Dial_A_Pic[0]", Game.ButtonDial_A[0].GetComponent<Image>().sprite.name);
		// Dial A1 has just wrapped back to 0, so these counts turn the eight dials from zero
		// straight to the code.
		SetDials("c1114_A", 1, 0, 2, 2, 0, 1, 3, 3);
		Press("c1114_kettei");
		Assert.Equal((1, new Vector3(-4000, 1500, 0)), (g_root.pass_a, Map));
	}

	/// <summary>
	/// Each row gives the view, the button prefix, the dial letter, the presses per dial, and the
	/// map x the lock opens to at y 3000.
	/// </summary>
	[Theory]
	[InlineData(20, "c1120_", "B", new[] { 5, 4, 7 }, 0)]
	[InlineData(24, "c1124_", "C", new[] { 3, 1, 4, 5 }, -4000)]
	[InlineData(29, "c1129_", "D", new[] { 3, 5, 1 }, -9000)]
	public void DialLocksBuzzOnAWrongCodeAndOpenOnTheirOwn(int view, string prefix, string dial, int[] code, int x)
	{
		Enter(view);
		var locked = Map;
		// Unturned dials form a wrong code, which plays sound08 and leaves the map where it was.
		Assert.Contains("play sound08", Press(prefix + "kettei"));
		Assert.Equal(locked, Map);
		SetDials(prefix + dial, code);
		Press(prefix + "kettei");
		Assert.Equal(new Vector3(x, 3000, 0), Map);
	}

	[Fact]
	public void OnlyTheBroomSequenceRightRightRightLeftUnlocksTheLid()
	{
		g_root.item_d = 2;
		Enter(41);
		// Presses made before walking out of the view do not count when back.
		Press("c1141_right", "c1141_right", "c1141_right", "MoveRight", "MoveLeft", "c1141_left", "c1140_futa");
		// The map stays at (-1000, 6000): after walking back, only the single left press counted,
		// so the lid stays shut.
		Assert.Equal(new Vector3(-1000, 6000, 0), Map);
		// After MoveDown, an unbroken right, right, right, left sequence opens the lid to (-2000,
		// 6000).
		Press("MoveDown", "c1141_right", "c1141_right", "c1141_right", "c1141_left", "c1140_futa");
		Assert.Equal(new Vector3(-2000, 6000, 0), Map);
	}

	[Fact]
	public void SpeechBubblesAndPressedBroomsHideAfterTheirFrames()
	{
		Enter(18);
		// The bubble is printed as shown during the press, yet the frames Press runs have hidden
		// it again before it returns.
		Assert.Contains("Serifu001 shown", Press("c1118_azarashi"));
		Assert.False(Game.Serifu001.activeSelf);
		Enter(41);
		Assert.Contains("Houki_R shown", Press("c1141_right"));
		Assert.Contains("Houki_L shown", Press("c1141_left"));
		Assert.Equal((false, false), (Game.Houki_R.activeSelf, Game.Houki_L.activeSelf));
	}

	[Fact]
	public void SoundButtonCyclesBgmAndSeThenSeThenMute()
	{
		Enter(1);
		var text = Game.SeText.GetComponent<Text>();
		// Each press advances the cycle: BGM and SE, then SE only with the BGM control hidden,
		// then mute with volume 0, then back.
		Press("seButton");
		Assert.Equal(("SE", false, 1f), (text.text, Game.BgmCtr.activeSelf, AudioListener.volume));
		Press("seButton");
		Assert.Equal(("MUTE", false, 0f), (text.text, Game.BgmCtr.activeSelf, AudioListener.volume));
		Press("seButton");
		Assert.Equal(("BGM\nSE", true, 1f), (text.text, Game.BgmCtr.activeSelf, AudioListener.volume));
	}

	[Fact]
	public void SaveWritesEveryProgressFieldUntilTheExitKeyIsUsed()
	{
		// Every public static field except hand and the three named ones counts as progress; each
		// gets its own value 100 + i, so a value saved under the wrong key would show.
		var progress = typeof(g_root).GetFields(BindingFlags.Public | BindingFlags.Static)
			.Where(field => !new[] { "hand", "s_cnt", "bt_l_cnt", "save_on" }.Contains(field.Name)).ToArray();
		for (int i = 0; i < progress.Length; i++) progress[i].SetValue(null, 100 + i);
		// The key is set to held after the loop so that the door can later be opened with it.
		g_root.item_j = 1;
		Enter(9);
		Press("SaveGame");
		Assert.Equal(new Vector3(12000, 0, 0), Panel);
		// A d_check of 1 is what makes the title show Continue.
		Assert.Equal(1, PlayerPrefs.GetInt("CHO_11_d_check"));
		foreach (var field in progress) Assert.Equal((field.Name, (int)field.GetValue(null)), (field.Name, PlayerPrefs.GetInt("CHO_11_" + field.Name)));
		Press("MoveLeft", "c1101_door", "Icon_J", "c1102_keyhole");
		Assert.True(Game.DoorOpen.activeSelf);
		// After the key is used, SaveGame must print nothing and leave the stored item_j at the 1
		// written here.
		PlayerPrefs.SetInt("CHO_11_item_j", 1);
		Assert.Equal("", Press("SaveGame"));
		Assert.Equal(1, PlayerPrefs.GetInt("CHO_11_item_j"));
	}

	[Theory]
	[InlineData(1080, 1920, "Ending")]
	[InlineData(1920, 1080, "Ending_B")]
	public void AfterTheKeyTheDoorEscapesToTheEndingForTheScreen(int width, int height, string ending)
	{
		// With the key already used, the door loads Ending on a tall screen and Ending_B on a wide
		// one, and Host ends the run because neither scene runs a script.
		g_root.item_j = 2;
		Screen.width = width;
		Screen.height = height;
		Enter(1);
		Assert.Contains("scene " + ending, Press("c1101_door"));
		Assert.Equal((ending, true), (Host.Scene, Host.Ended));
	}

	[Fact]
	public void MenuOpensItsLinksShowsTheChoiceAndQuits()
	{
		// Each link button prints the address it opens, CloseChoise leaves the panel at x 11000,
		// and CloseGame quits.
		Enter(1);
		Assert.Contains("open URL https://www.iphoroid.jp/appli/detail/YOUR_APP_ID", Press("WalkThrough_iPhoroid"));
		Assert.Contains("open URL http://escape-portal.example/archives/12350820.html", Press("Portal_Dasyutu"));
		Assert.Contains("open URL https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID/", Press("Galverex_List"));
		Press("CloseChoise");
		Assert.Equal(new Vector3(11000, 0, 0), Panel);
		Press("CloseGame");
		Assert.True(Host.Ended);
	}
}
