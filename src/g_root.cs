/*
 * Title-screen controller that keeps game progress in public static ints, reachable from any
 * script and kept across scene loads, then starts play. Start caches the screen size and turns on
 * the continue button when the stored d_check key equals 1. PushStartBt sets every value to its
 * starting state, while LoadGame reads the values back from PlayerPrefs. Both paths then play the
 * clip and choose a gameplay scene by screen shape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; // Required to Change Scenes

public class g_root : MonoBehaviour {

	/// <summary>
	/// Static fields belong to the class rather than this object, so they keep their values when
	/// the scene changes.
	/// </summary>
	public static int item_a;
	public static int item_b;
	public static int item_c;
	public static int item_d;
	public static int item_e;
	public static int item_f;
	public static int item_g;
	public static int item_h;
	public static int item_i;
	public static int item_j;
	public static int move_d; 

	public static int hand; 

	public static int s_cnt; 
	public static int bt_l_cnt; 

	public static int pass_a;
	public static int pass_b;
	public static int pass_c;
	public static int pass_d;
	public static int pass_e;
	public static int shell_a;
	public static int shell_b;
	public static int shell_c;
	public static int shell_d;
	public static int shell_e;
	public static int shell_f;
	public static int shell_g;
	public static int se_on;

	/// <summary>
	/// These initial values are the same ones PushStartBt restores for a new game.
	/// </summary>
	public static int move_r = 9;
	public static int move_l = 34; 
	public static int ichi = 1; 
	public static int save_on = 1; 

	private int d_check;
	public GameObject ContButton;

	public AudioSource sound01;


     /// <summary>
     /// Filled in Start, so both start buttons rely on Start having run first.
     /// </summary>
     int width;
     int height;


	// Initialization------------------------------------------------------
	void Start () { 
	// Replaces any Inspector assignment with the AudioSource on this same object.
	sound01 = GetComponent<AudioSource>();
	width = Screen.width;
	height = Screen.height;


	// Only one touch is tracked at a time.
	Input.multiTouchEnabled = false;

	d_check = PlayerPrefs.GetInt("CHO_11_d_check");

	// GetInt returns 0 for a missing key, so without that stored flag this code never activates
	// the button.
	if(d_check == 1){
	ContButton.SetActive(true);
	}


		
	} // end of Start () 




	// Update is called once per frame
	void Update () {

		
	} // end of Update () 



/// <summary>
/// 初期モードで始めから始める通常のスタートボタンの処理
/// </summary>
	public void PushStartBt(){
	item_a = 0;
	item_b = 0;
	item_c = 0;
	item_d = 0;
	item_e = 0;
	item_f = 0;
	item_g = 0;
	item_h = 0;
	item_i = 0;
	item_j = 0;
	g_root.move_r = 9;
	g_root.move_l = 34; 
	g_root.move_d = 0; 
	g_root.ichi = 1;

	hand = 0; 

	s_cnt = 0; 
	bt_l_cnt = 0;


	pass_a = 0;
	pass_b = 0;
	pass_c = 0;
	pass_d = 0;
	pass_e = 0;
	shell_a = 0;
	shell_b = 0;
	shell_c = 0;
	shell_d = 0;
	shell_e = 0;
	shell_f = 0;
	shell_g = 0;
	se_on = 0;

	save_on = 1;


	sound01.PlayOneShot(sound01.clip);
    // The scene choice compares the screen size read at Start. Game_02 is
    // picked when width * 1.6 exceeds height, so 1080x1920 gives 1728 < 1920 and loads Game_01,
    // while 1080x1600 gives 1728 > 1600 and loads Game_02.
    if (width * 1.6f > height) { SceneManager.LoadScene("Game_02"); }
    else { SceneManager.LoadScene("Game_01"); }


	}




/// <summary>
/// Scene01のロードボタン
/// </summary>
	public void LoadGame(){ // load the last save game
	// Any key that was never written reads as 0, so move_r, move_l and ichi become 0 here rather
	// than 9, 34 and 1.
	item_a = PlayerPrefs.GetInt("CHO_11_item_a");
	item_b = PlayerPrefs.GetInt("CHO_11_item_b");
	item_c = PlayerPrefs.GetInt("CHO_11_item_c");
	item_d = PlayerPrefs.GetInt("CHO_11_item_d");
	item_e = PlayerPrefs.GetInt("CHO_11_item_e");
	item_f = PlayerPrefs.GetInt("CHO_11_item_f");
	item_g = PlayerPrefs.GetInt("CHO_11_item_g");
	item_h = PlayerPrefs.GetInt("CHO_11_item_h");
	item_i = PlayerPrefs.GetInt("CHO_11_item_i");
	item_j = PlayerPrefs.GetInt("CHO_11_item_j");

	g_root.move_r = PlayerPrefs.GetInt("CHO_11_move_r");
	g_root.move_l = PlayerPrefs.GetInt("CHO_11_move_l");
	g_root.move_d = PlayerPrefs.GetInt("CHO_11_move_d");
	g_root.ichi = PlayerPrefs.GetInt("CHO_11_ichi"); 

	pass_a = PlayerPrefs.GetInt("CHO_11_pass_a");
	pass_b = PlayerPrefs.GetInt("CHO_11_pass_b");
	pass_c = PlayerPrefs.GetInt("CHO_11_pass_c");
	pass_d = PlayerPrefs.GetInt("CHO_11_pass_d");
	pass_e = PlayerPrefs.GetInt("CHO_11_pass_e");
	shell_a = PlayerPrefs.GetInt("CHO_11_shell_a");
	shell_b = PlayerPrefs.GetInt("CHO_11_shell_b");
	shell_c = PlayerPrefs.GetInt("CHO_11_shell_c");
	shell_d = PlayerPrefs.GetInt("CHO_11_shell_d");
	shell_e = PlayerPrefs.GetInt("CHO_11_shell_e");
	shell_f = PlayerPrefs.GetInt("CHO_11_shell_f");
	shell_g = PlayerPrefs.GetInt("CHO_11_shell_g");
	se_on = PlayerPrefs.GetInt("CHO_11_se_on");



	// These values are not read from PlayerPrefs and restart from zero, just as in a new game.
	hand = 0; 

	s_cnt = 0; 
	bt_l_cnt = 0;



	save_on = 1;





	sound01.PlayOneShot(sound01.clip);
    // Uses the same scene-choice rule as PushStartBt.
    if (width * 1.6f > height) { SceneManager.LoadScene("Game_02"); }
    else { SceneManager.LoadScene("Game_01"); }




	}	

	public void TeldelinGames(){
	// Opens the store page in the browser or store app.
	Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}

	public void CloseGame(){
	// Has no effect when running inside the Unity editor.
	Application.Quit();
	}

}
