/*
 * Runs one escape-room scene in which every tap handler reads and writes static fields on g_root
 * and then redraws through DisplayMap. g_root.ichi names the current location. DisplayMap slides
 * AllMap so that location's panel sits at the origin, stores the left, right and down neighbours
 * in move_l, move_r and move_d, and hides any arrow whose neighbour is 0. Item flags mostly run 0
 * (not found), 1 (held) and 2 (used), and g_root.hand holds the selected icon from 1 to 10. Pop-up
 * detail panels appear by sliding ItemUpWindow along x. SaveGame copies the same g_root fields
 * into PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class game_main : MonoBehaviour {

	/// <summary>
	/// Parent of every location panel. DisplayMap moves it so that only one panel lines up with the
	/// view.
	/// </summary>
	public GameObject AllMap;

	/// <summary>
	/// One strip of pop-up panels. Its local x picks the panel: 1000 to 10000 for the item details,
	/// 11000 for the choices panel and 12000 after a save. itemUPback and ContinueGame return it to
	/// 0.
	/// </summary>
	public GameObject ItemUpWindow;

	public GameObject BtLeft;
	public GameObject BtRight;
	public GameObject BtDown;

	public GameObject Serifu001;
	public GameObject Serifu002;
	public GameObject Serifu101;
	public GameObject Serifu102;

	public GameObject Rope_S;
	public GameObject Rope;
	public GameObject Shell_A_S;
	public GameObject Shell_A;
	public GameObject Shell_B_S;
	public GameObject Shell_B;
	public GameObject Shell_C;
	public GameObject Shell_D_S;
	public GameObject Shell_D;
	public GameObject Shell_E;
	public GameObject Shell_F;
	public GameObject Shell_G;

	public GameObject Memo_A;
	public GameObject Memo_B;
	public GameObject Memo_C;

	public GameObject Neji_S;
	public GameObject Neji;

	public GameObject Baketsu;
	public GameObject Hasami;

	public GameObject Driver_S;
	public GameObject Driver;

	public GameObject Juice_S;
	public GameObject Juice;

	public GameObject Houki_L;
	public GameObject Houki_R;

	public GameObject DoorOpen;
	public GameObject DoorAnime;
	public GameObject BgmCtr;
	public GameObject SeText;

	public GameObject ItemICon_A;
	public GameObject ItemICon_B;
	public GameObject ItemICon_C;
	public GameObject ItemICon_D;
	public GameObject ItemICon_E;
	public GameObject ItemICon_F;
	public GameObject ItemICon_G;
	public GameObject ItemICon_H;
	public GameObject ItemICon_I;
	public GameObject ItemICon_J;
	public GameObject ItemICon_Waku;

	public GameObject ShellTextUP;
	public GameObject ShellTextIcon;

	/// <summary>
	/// Scratch value: the dials of one lock packed as decimal digits, rebuilt on every confirm
	/// press.
	/// </summary>
	int chk;

	AudioSource sound01;
	AudioSource sound02;
	AudioSource sound03;
	AudioSource sound04;
	AudioSource sound05;
	AudioSource sound06;
	AudioSource sound07;
	AudioSource sound08;
	AudioSource sound09;
	AudioSource sound10;
	AudioSource sound11;
	AudioSource sound12;

	/// <summary>
	/// Current dial values. The value is also the index into the matching sprite array, so each
	/// sprite array needs one entry per value a dial can take.
	/// </summary>
	public int[] dial_a = new int[8];
	public GameObject[] ButtonDial_A = new GameObject[8];
	public Sprite[] Dial_A_Pic = new Sprite[4];

	public int[] dial_b = new int[3];
	public GameObject[] ButtonDial_B = new GameObject[3];
	public Sprite[] Dial_B_Pic = new Sprite[10];

	public int[] dial_c = new int[4];
	public GameObject[] ButtonDial_C = new GameObject[4];
	public Sprite[] Dial_C_Pic = new Sprite[6];

	public int[] dial_d = new int[3];
	public GameObject[] ButtonDial_D = new GameObject[3];
	public Sprite[] Dial_D_Pic = new Sprite[6];

	/// <summary>
	/// Holds the last four broom presses, oldest first. It is four characters long so that append
	/// plus Substring(1,4) works as a sliding window.
	/// </summary>
	private string chk_m = "ZZZZ";

	/// <summary>
	/// Read once in Start. c1101_door uses it with height to choose the ending scene.
	/// </summary>
	private int width;
	private int height;//画面の縦幅

	// Use this for initialization
	void Start () {

		// The dials always start at 0 when the scene loads; their values are not saved.
		dial_a[0] = 0;
		dial_a[1] = 0;
		dial_a[2] = 0;
		dial_a[3] = 0;
		dial_a[4] = 0;
		dial_a[5] = 0;
		dial_a[6] = 0;
		dial_a[7] = 0;

		dial_b[0] = 0;
		dial_b[1] = 0;
		dial_b[2] = 0;

		dial_c[0] = 0;
		dial_c[1] = 0;
		dial_c[2] = 0;
		dial_c[3] = 0;

		dial_d[0] = 0;
		dial_d[1] = 0;
		dial_d[2] = 0;

		Input.multiTouchEnabled = false;
		width = Screen.width;
		height = Screen.height;

		// Restores the arrow buttons from the saved neighbour values before DisplayMap recomputes
		// them for the saved location.
		if(g_root.move_l == 0){
			BtLeft.SetActive(false);
		}
		if(g_root.move_r == 0){
			BtRight.SetActive(false);
		}
		if(g_root.move_d == 0){
			BtDown.SetActive(false);
		}

		DisplayMap();

		//アイテム表示
		if(g_root.item_a >= 1 && g_root.item_a <= 7){
			ItemICon_A.SetActive(true);
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;
		}
		if(g_root.item_b == 1){
			ItemICon_B.SetActive(true);
		}
		if(g_root.item_c == 1){
			ItemICon_C.SetActive(true);
		}
		if(g_root.item_d == 1){
			ItemICon_D.SetActive(true);
		}
		if(g_root.item_e == 1){
			ItemICon_E.SetActive(true);
		}
		if(g_root.item_f == 1){
			ItemICon_F.SetActive(true);
		}
		if(g_root.item_g == 1){
			ItemICon_G.SetActive(true);
		}
		if(g_root.item_h == 1){
			ItemICon_H.SetActive(true);
		}
		if(g_root.item_i == 1){
			ItemICon_I.SetActive(true);
		}
		if(g_root.item_j == 1){
			ItemICon_J.SetActive(true);
		}

		//アイテム使用状態の初期化
		if(g_root.item_b == 2){
			Rope_S.SetActive(false);
			Rope.SetActive(false);
		}
		if(g_root.item_c == 2){
			Neji_S.SetActive(false);
			Neji.SetActive(false);
		}
		if(g_root.item_e == 2){
			Juice_S.SetActive(true);
			Juice.SetActive(true);
		}
		if(g_root.item_j == 2){
			DoorOpen.SetActive(true);
		}
		// Any nonzero shell or pickup flag means the object was already taken, so its scene copy
		// and its shadow (the _S object) are hidden.
		if(g_root.shell_a != 0){
			Shell_A.SetActive(false);
			Shell_A_S.SetActive(false);
		}
		if(g_root.shell_b != 0){
			Shell_B.SetActive(false);
			Shell_B_S.SetActive(false);
		}
		if(g_root.shell_c != 0){
			Shell_C.SetActive(false);
		}
		if(g_root.shell_d != 0){
			Shell_D.SetActive(false);
			Shell_D_S.SetActive(false);
		}
		if(g_root.shell_e != 0){
			Shell_E.SetActive(false);
		}
		if(g_root.shell_f != 0){
			Shell_F.SetActive(false);
		}
		if(g_root.shell_g != 0){
			Shell_G.SetActive(false);
		}
		if(g_root.item_b != 0){
			Hasami.SetActive(false);
		}
		if(g_root.item_c != 0){
			Driver.SetActive(false);
			Driver_S.SetActive(false);
		}
		if(g_root.item_d != 0){
			Baketsu.SetActive(false);
		}
		if(g_root.item_g != 0){
			Memo_A.SetActive(false);
		}
		if(g_root.item_h != 0){
			Memo_B.SetActive(false);
		}
		if(g_root.item_i != 0){
			Memo_C.SetActive(false);
		}
		//スピーカーボタン
		if(g_root.se_on == 0){
			AudioListener.volume = 1f;
			SeText.GetComponent<Text>().text = "BGM\nSE";
		}else{
			SeText.GetComponent<Text>().text = "SE";
			BgmCtr.SetActive(false);
			if(g_root.se_on == 2){
				AudioListener.volume = 0f;
				SeText.GetComponent<Text>().text = "MUTE";
			}
		}

		// Saving is allowed again after any reload. The escape steps set this back to 1.
		g_root.save_on = 0;

		// Needs at least twelve AudioSource components on this object, in inspector order; fewer
		// throws at the missing index. The index fixes each sound's role.
		AudioSource[] audioSources = GetComponents<AudioSource> ();
		sound01 = audioSources [0];
		sound02 = audioSources [1];
		sound03 = audioSources [2];
		sound04 = audioSources [3];
		sound05 = audioSources [4];
		sound06 = audioSources [5];
		sound07 = audioSources [6];
		sound08 = audioSources [7];
		sound09 = audioSources [8];
		sound10 = audioSources [9];
		sound11 = audioSources [10];
		sound12 = audioSources [11];
	}
	
	// Update is called once per frame
	void Update () {
		// Counts the speech bubble and broom timers down; each hides its objects at 0.
		if(g_root.s_cnt > 0){
			g_root.s_cnt--;
		}
		if(g_root.bt_l_cnt > 0){
			g_root.bt_l_cnt--;
		}
		if(g_root.s_cnt == 0){
			Serifu001.SetActive(false);
			Serifu002.SetActive(false);
			Serifu101.SetActive(false);
			Serifu102.SetActive(false);
			Houki_R.SetActive(false);
		}
		if(g_root.bt_l_cnt == 0){
			Houki_L.SetActive(false);
		}
	}

	/// <summary>
	/// Sends the pop-up strip back to x 0, the same as ContinueGame.
	/// </summary>
	public void itemUPback(){
		ItemUpWindow.transform.localPosition = new Vector3(0,0,0);
	}

	/// <summary>
	/// With the key used (item_j 2) this leaves the scene and sets save_on so nothing more is
	/// saved. Otherwise it opens location 2.
	/// </summary>
	public void c1101_door(){
		if(g_root.item_j == 2){
			g_root.save_on = 1;
			// Picks the ending by screen shape. At 1080x1920, 1728 is not more than 1920, so
			// "Ending" loads. At 1080x1620, 1728 is more than 1620, so "Ending_B" loads. width and
			// height are read once, at Start.
			if(width*1.6f>height){
				SceneManager.LoadScene("Ending_B");
			}else{
				SceneManager.LoadScene("Ending");
			}
		}else{
			g_root.ichi = 2;
			DisplayMap();
		}
	}

	public void c1101_snowman(){
		g_root.ichi = 7;
		DisplayMap();
	}

	public void c1101_shell_a(){
		g_root.ichi = 8;
		DisplayMap();
	}

	public void c1101_tana(){
		g_root.ichi = 3;
		DisplayMap();
	}

	//鍵穴をクリック
	public void c1102_keyhole(){
		//鍵を使用していなければ
		if(g_root.hand == 10)
		{
			//鍵をつかっていない状態
			sound03.PlayOneShot (sound03.clip);//鍵を使ったSE
			g_root.item_j = 2; //鍵を使った状態
			g_root.hand = 0; //手持ちアイテムクリア
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 0;
			g_root.save_on = 1;
			BtDown.SetActive(false);//下矢印消去
			ItemICon_Waku.SetActive(false);//アイテム選択枠消去
			ItemICon_J.SetActive(false);//鍵アイコン消去
			DoorAnime.SetActive(true);//扉アニメーション
			DoorOpen.SetActive(true);//扉を開いた状態
			g_root.ichi = 1;//脱出エンド
		}
	}

	/// <summary>
	/// item_b is 2 once the rope has been used, after which the lid opens to location 4 or 5,
	/// depending on whether item_e was ever picked up. Tapping with icon B selected (hand 2) sets
	/// item_b to 2 and only removes the rope; a second tap is needed to open.
	/// </summary>
	public void c1103_futa(){
		//箱を開けていれば
		if(g_root.item_b == 2)
		{
			//箱を開いた状態
			sound09.PlayOneShot (sound09.clip);//フタを開けるSE

			if(g_root.item_e == 0){
				g_root.ichi = 4;
			}else{
				g_root.ichi = 5;
			}
			DisplayMap();
		}else if(g_root.hand == 2){
			//ロープをつかったら
			sound03.PlayOneShot (sound03.clip);//縛ったり、穴を通したり
			g_root.item_b = 2;//箱を開けた状態
			g_root.hand = 0;//手持ちアイテムクリア
			Rope.SetActive(false);//ロープ消去
			Rope_S.SetActive(false);//ロープ影消去
			ItemICon_Waku.SetActive(false);//アイテム選択枠消去
			ItemICon_B.SetActive(false);//ロープアイコン消去
		}
	}

	/// <summary>
	/// Always opens location 6; this lock needs no flag.
	/// </summary>
	public void c1103_hikidashi(){
		//引き出し開放状態
		sound06.PlayOneShot (sound06.clip);//引き出しを開ける
		g_root.ichi = 6;
		DisplayMap();
	}

	/// <summary>
	/// Has no guard, so a second tap sets item_e back to 1 and shows the icon again. It then jumps
	/// to location 5, the view with the bottle gone.
	/// </summary>
	public void c1104_bottle(){
		sound01.PlayOneShot (sound01.clip);
		g_root.item_e = 1;//未使用状態のジュース
		ItemICon_E.SetActive(true);//ジュースアイコン表示
		ItemUpWindow.transform.localPosition = new Vector3 (5000, 0, 0);
		g_root.ichi = 5;
		DisplayMap();
	}

	/// <summary>
	/// Guarded by item_g == 0, so each memo is picked up once. After the dial A solve, item_g
	/// becomes 2 and it still cannot be picked up again.
	/// </summary>
	public void c1106_memo_a(){
		if(g_root.item_g == 0){
			//メモを開封オンノーマル状態
			sound01.PlayOneShot (sound01.clip);
			g_root.item_g = 1;//メモA開封オン
			Memo_A.SetActive(false);//メモA消す
			ItemICon_G.SetActive(true);//メモアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (7000, 0, 0);
		}
	}

	/// <summary>
	/// Every shell handler follows this pattern. Its own shell flag stops a double pickup, so
	/// item_a rises by exactly one per shell, up to 7 for the seven shells.
	/// </summary>
	public void c1108_shell_a(){
		//貝殻ノーマル状態
		if(g_root.shell_a == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_a = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_A.SetActive(false);//貝殻消去
			Shell_A_S.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}

	public void c1109_tansu(){
		g_root.ichi = 10;
		DisplayMap();
	}

	public void c1109_penguin_left(){
		g_root.ichi = 16;
		DisplayMap();
	}

	public void c1109_penguin_right(){
		g_root.ichi = 17;
		DisplayMap();
	}

	public void c1109_ue(){
		g_root.ichi = 32;
		DisplayMap();
	}

	public void c1132_ue(){
		g_root.ichi = 33;
		DisplayMap();
	}

	/// <summary>
	/// item_f 2 means the key from the bear has been used on this door (c1111_keyhole), and then
	/// the door view opens to 12 instead of 11.
	/// </summary>
	public void c1110_tobira(){
		if(g_root.item_f == 2){
			sound09.PlayOneShot (sound09.clip);
			g_root.ichi = 12;
		}else{
			g_root.ichi = 11;
		}
		DisplayMap();
	}

	/// <summary>
	/// pass_a is set only by a correct dial A entry. Until then the locked view 14 shows, where the
	/// dials are.
	/// </summary>
	public void c1110_hikidashi(){
		if(g_root.pass_a == 1){
			//引き出し開けたら
			sound06.PlayOneShot (sound06.clip);
			g_root.ichi = 15;
		}else{
			g_root.ichi = 14;
		}
		DisplayMap();
	}

	/// <summary>
	/// Requires icon F (hand 6). It marks the key used and goes straight to the open view 12 that
	/// c1110_tobira shows from then on.
	/// </summary>
	public void c1111_keyhole(){
		//鍵を使用していなければ
		if(g_root.hand == 6)
		{
			//鍵をつかっていない状態
			sound03.PlayOneShot (sound03.clip);//鍵を使ったSE
			g_root.item_f = 2; //鍵を使った状態
			g_root.hand = 0; //手持ちアイテムクリア
			ItemICon_F.SetActive(false);//鍵アイコン消去
			ItemICon_Waku.SetActive(false);//鍵アイコン枠消去
			g_root.ichi = 12;
			DisplayMap();
		}
	}

	public void c1112_shell_b(){
		g_root.ichi = 13;
		DisplayMap();
	}

	/// <summary>
	/// Climbs to location 38. c1138_hashigo returns to 12.
	/// </summary>
	public void c1112_hashigo(){
		sound12.PlayOneShot (sound12.clip);
		g_root.ichi = 38;
		DisplayMap();
	}

	public void c1113_shell_b(){
		//貝殻ノーマル状態
		if(g_root.shell_b == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_b = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_B.SetActive(false);//貝殻消去
			Shell_B_S.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}

	public void c1115_shell_c(){
		//貝殻ノーマル状態
		if(g_root.shell_c == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_c = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_C.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}

	public void c1118_tana(){
		g_root.ichi = 19;
		DisplayMap();
	}

	/// <summary>
	/// The gift needs icon A selected and all seven shells (item_a 7). It sets item_a to 8, which
	/// keeps the icon hidden on reload, and grants item_j. Any other tap pokes and shows one of two
	/// bubbles, depending on whether the key is held yet.
	/// </summary>
	public void c1118_azarashi(){
		//アザラシクリック
		if(g_root.hand == 1 && g_root.item_a == 7){
			//アザラシに貝殻をあげるイベント
			sound01.PlayOneShot (sound01.clip);
			g_root.item_a = 8;//貝がらを全て渡した
			g_root.hand = 0; //手持ちアイテムクリア
			ItemICon_Waku.SetActive(false);//アイテムアイコン枠消去
			ItemICon_A.SetActive(false);//貝殻アイコン消去
			g_root.item_j = 1;//鍵を手に入れた
			ItemICon_J.SetActive(true);//鍵のアイコン追加
			ItemUpWindow.transform.localPosition = new Vector3 (10000, 0, 0);

			//アザラシのセリフを表示
			g_root.s_cnt = 50;
			Serifu002.SetActive(true);
		}else{
			//アザラシ叩くイベント
			g_root.s_cnt = 50;
			sound04.PlayOneShot (sound04.clip); //アザラシをつっつくSE
			if(g_root.item_j == 0){
				Serifu001.SetActive(true);
			}else{
				Serifu002.SetActive(true);
			}
		}
	}

	public void c1118_shell_d(){
		g_root.ichi = 31;
		DisplayMap();
	}

	/// <summary>
	/// Each locked compartment shows the open view once its pass flag is 1, and otherwise shows the
	/// dial view, where the matching confirm handler sets the flag.
	/// </summary>
	public void c1119_top(){
		//セーフロックok
		if(g_root.pass_b == 1){
			//パスワード解除
			sound09.PlayOneShot (sound09.clip);
			g_root.ichi = 21;
		}else{
			//パスワードかかっている
			g_root.ichi = 20;
		}
		DisplayMap();
	}

	/// <summary>
	/// Shares the item_c == 2 condition with c1122_neji, so both routes reach the open view 23 once
	/// the screw is out.
	/// </summary>
	public void c1119_middle(){
		if(g_root.item_c == 2){
			sound09.PlayOneShot (sound09.clip);
			g_root.ichi = 23;
		}else{
			g_root.ichi = 22;
		}
		DisplayMap();
	}
	public void c1119_bottom(){
		//セーフロックned
		if(g_root.pass_c == 1){
			//パスワード解除
			sound09.PlayOneShot (sound09.clip);
			g_root.ichi = 25;
		}else{
			//パスワードかかっている
			g_root.ichi = 24;
		}
		DisplayMap();
	}

	public void c1119_hikidashi(){
		//引き出しロック解除
		if(g_root.pass_d == 1){
			//引き出し開ける
			sound06.PlayOneShot (sound06.clip);
			g_root.ichi = 30;
		}else{
			//引き出しかかっている
			g_root.ichi = 29;
		}
		DisplayMap();
	}

	public void c1119_dolls(){
		g_root.ichi = 26;
		DisplayMap();
	}
	public void c1119_clover(){
		g_root.ichi = 27;
		DisplayMap();
	}

	public void c1119_alpha(){
		g_root.ichi = 28;
		DisplayMap();
	}


	//貝殻
	public void c1121_shell_e(){
		if(g_root.shell_e == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_e = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_E.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}

	/// <summary>
	/// Removing the screw needs icon C (hand 3). Once it is out, later taps open view 23 directly.
	/// With neither, the tap does nothing.
	/// </summary>
	public void c1122_neji(){
		//ドライバーを選択していれば
		if(g_root.hand == 3)
		{
			//ドライバーをつかっていない状態
			sound03.PlayOneShot (sound03.clip);//ドライバーを使ったSE
			g_root.item_c = 2; //ドライバーを使った状態
			g_root.hand = 0; //手持ちアイテムクリア
			ItemICon_Waku.SetActive(false);//アイテムアイコン枠消去
			ItemICon_C.SetActive(false);//ドライバーアイコン消去
			Neji.SetActive(false);//ネジ消去
			Neji_S.SetActive(false);//ネジ影消去
		}else if(g_root.item_c == 2){
			sound09.PlayOneShot (sound09.clip);
			g_root.ichi = 23;
			DisplayMap();
		}
	}

	/// <summary>
	/// Pickups set the flag to 1 and slide the pop-up to that item's detail panel: the panel x is
	/// the item's hand value times 1000 (bucket 4, so 4000).
	/// </summary>
	public void c1123_baketsu(){
		//バケツノーマル状態
		if(g_root.item_d == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.item_d = 1;//バケツ開封オン
			Baketsu.SetActive(false);//バケツ消去
			ItemICon_D.SetActive(true);//バケツアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (4000, 0, 0);
		}
	}

	public void c1125_hasami(){
		//ハサミノーマル状態
		if(g_root.item_b == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.item_b = 1;//ハサミ取得オン
			Hasami.SetActive(false);//ハサミ消去
			ItemICon_B.SetActive(true);//ハサミアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (2000, 0, 0);
		}
	}

	public void c1130_memo_b(){
		if(g_root.item_h == 0){
			//メモを開封オンノーマル状態
			sound01.PlayOneShot (sound01.clip);
			g_root.item_h = 1;//メモB開封オン
			Memo_B.SetActive(false);//メモB消す
			ItemICon_H.SetActive(true);//メモアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (8000, 0, 0);
		}
	}

	public void c1131_shell_D(){
		//貝殻ノーマル状態
		if(g_root.shell_d == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_d = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_D.SetActive(false);//貝殻消去
			Shell_D_S.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}

	/// <summary>
	/// Giving the juice (icon E, hand 5) sets item_e to 2, which makes the juice show on reload,
	/// and hands out item_f, the key used by c1111_keyhole. Other taps pick bubble 101 or 102 from
	/// item_e.
	/// </summary>
	public void c1134_bear(){
		//ジュースを選択していれば
		if(g_root.hand == 5)
		{
			//ベアに使用する
			sound01.PlayOneShot (sound01.clip);
			g_root.item_e = 2; //ジュースを使った状態
			g_root.hand = 0; //手持ちアイテムクリア
			ItemICon_Waku.SetActive(false);//アイテムアイコン枠消去
			ItemICon_E.SetActive(false);//ジュースアイコン消去
			g_root.item_f = 1;//アゴクズケース使っていない状態
			ItemICon_F.SetActive(true);//アゴクズケースアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (6000, 0, 0);
			Juice.SetActive(true);//ジュース埋め込み
			Juice_S.SetActive(true);//ジュース埋め込み影
			//テキストボックスを表示
			g_root.s_cnt = 50;
			Serifu102.SetActive(true);
		}else{
			//ベアたたくイベント
			g_root.s_cnt = 50;
			sound04.PlayOneShot (sound04.clip); //ベアをつっつくSE
			//テキストボックスを表示
			if(g_root.item_e == 2){
				Serifu102.SetActive(true);
			}else{
				Serifu101.SetActive(true);
			}
		}
	}

	public void c1134_juice(){
		g_root.ichi = 35;
		DisplayMap();
	}
	public void c1134_snowman_big(){
		g_root.ichi = 36;
		DisplayMap();
	}

	public void c1134_snowman_mini(){
		g_root.ichi = 44;
		DisplayMap();
	}

	public void c1136_hat(){
		sound06.PlayOneShot (sound06.clip);
		g_root.ichi = 37;
		DisplayMap();
	}

	/// <summary>
	/// The same guard pattern as the other pickups, but item_c moves on to 2 in c1122_neji, after
	/// which the driver stays hidden in Start.
	/// </summary>
	public void c1136_driver(){
		//まだドライバーを取得していなければ
		if(g_root.item_c == 0)
		{
			sound01.PlayOneShot (sound01.clip);
			g_root.item_c = 1; //ドライバーを取得した状態
			Driver.SetActive(false);//ドライバー消去
			Driver_S.SetActive(false);//ドライバー影消去
			ItemICon_C.SetActive(true);//ドライバーアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (3000, 0, 0);
		}
	}

	public void c1137_shell_f(){
		if(g_root.shell_f == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_f = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_F.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}


	public void c1138_hashigo(){
		sound12.PlayOneShot (sound12.clip);
		g_root.ichi = 12;
		DisplayMap();
	}

	public void c1138_table(){
		g_root.ichi = 39;
		DisplayMap();
	}

	public void c1139_memo_c(){
		if(g_root.item_i == 0){
			//メモを開封オンノーマル状態
			sound01.PlayOneShot (sound01.clip);
			g_root.item_i = 1;//メモC開封オン
			Memo_C.SetActive(false);//メモC消す
			ItemICon_I.SetActive(true);//メモアイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (9000, 0, 0);
		}
	}

	/// <summary>
	/// Using the bucket (icon D) sets item_d to 2. That makes DisplayMap send the ladder room's
	/// arrows (38) and the lid's down arrow (42) to 41 instead of 40.
	/// </summary>
	public void c1140_snowman(){
		//バケツを選択していれば
		if(g_root.hand == 4)
		{
			//バケツを使った状態
			sound03.PlayOneShot (sound03.clip);
			g_root.item_d = 2; //バケツを使った状態
			g_root.hand = 0; //手持ちアイテムクリア
			ItemICon_Waku.SetActive(false);//アイテムアイコン枠消去
			ItemICon_D.SetActive(false);//バケツアイコン消去
			g_root.ichi = 41;
			DisplayMap();
		}
	}

	/// <summary>
	/// pass_e is set only by the broom sequence in c1141_left.
	/// </summary>
	public void c1140_futa(){
		if(g_root.pass_e == 1){
			//引き出し開けたら
			sound09.PlayOneShot (sound09.clip);
			g_root.ichi = 43;
		}else{
			g_root.ichi = 42;
		}
		DisplayMap();
	}

	public void c1143_shell_g(){
		//貝殻ノーマル状態
		if(g_root.shell_g == 0){
			sound01.PlayOneShot (sound01.clip);
			g_root.shell_g = 1;//貝殻使用オン
			g_root.item_a++;//貝殻増
			ShellTextUP.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			ShellTextIcon.GetComponent<Text>().text = "×"+g_root.item_a;//貝殻のテキスト更新
			Shell_G.SetActive(false);//貝殻消去
			ItemICon_A.SetActive(true);//貝殻アイコン表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}
	}

	/// <summary>
	/// Inputs count only while pass_e is 0. "R" is shifted into the four-character window: "ZZZZ" +
	/// "R" is "ZZZZR", and Substring(1,4) gives "ZZZR". The right broom picture uses s_cnt, so
	/// Update hides it together with the speech bubbles.
	/// </summary>
	public void c1141_right(){
		//開いていなければ
		if(g_root.pass_e == 0){
			sound10.PlayOneShot (sound10.clip);
			chk_m = chk_m + "R";
			chk_m = chk_m.Substring(1,4);
			g_root.s_cnt = 5;
			Houki_R.SetActive(true);

		}
	}

	/// <summary>
	/// It shifts in "L" the same way but times its picture with bt_l_cnt. The sequence is checked
	/// only here, so it can complete only on a left press: from "ZZZZ", the presses R, R, R, L give
	/// "ZZZR", "ZZRR", "ZRRR" and then "RRRL".
	/// </summary>
	public void c1141_left(){
		//開いていなければ
		if(g_root.pass_e == 0){
			sound10.PlayOneShot (sound10.clip);
			chk_m = chk_m + "L";
			chk_m = chk_m.Substring(1,4);
			g_root.bt_l_cnt = 5;
			Houki_L.SetActive(true);
			//クリアチェック
			if(chk_m == "RRRL") {
				//クリアしたら
				g_root.pass_e = 1;
			}

		}
	}
		

	//A数字切り替え
	public void c1114_A1()
	{
		ChangeDialA(0);
	}
	public void c1114_A2()
	{
		ChangeDialA(1);
	}
	public void c1114_A3()
	{
		ChangeDialA(2);
	}
	public void c1114_A4()
	{
		ChangeDialA(3);
	}
	public void c1114_A5()
	{
		ChangeDialA(4);
	}
	public void c1114_A6()
	{
		ChangeDialA(5);
	}
	public void c1114_A7()
	{
		ChangeDialA(6);
	}
	public void c1114_A8()
	{
		ChangeDialA(7);
	}

	/// <summary>
	/// Steps one dial forward with wraparound: 0, 1, 2, 3, then back to 0. It then shows the sprite
	/// at that value's index and plays the click.
	/// </summary>
	private void ChangeDialA(int dialNoA)
	{
		//数字が最大の場合
		if (dial_a[dialNoA] == 3)
		{
			dial_a[dialNoA] = 0;
		}
		else
		{
			dial_a[dialNoA] += 1;
		}
		ButtonDial_A[dialNoA].GetComponent<UnityEngine.UI.Image>().sprite = Dial_A_Pic[dial_a[dialNoA]];
		sound02.PlayOneShot (sound02.clip);
	}

	//A結果
	public void c1114_kettei()
	{
		chk = dial_a[0] * 10000000 + dial_a[1] * 1000000 + dial_a[2] * 100000 + dial_a[3] * 10000 + dial_a[4] * 1000 + dial_a[5] * 100 + dial_a[6] * 10 + dial_a[7];
		//正解
		if(chk == 10220133 && g_root.pass_a == 0){
			sound07.PlayOneShot (sound07.clip);
			g_root.pass_a = 1;
			//メモ取得
			g_root.item_g = 2;
			g_root.item_h = 2;
			g_root.item_i = 2;
			//枠消去
			ItemICon_Waku.SetActive(false);//アイテム選択枠消去
			ItemICon_G.SetActive(false);//アイテムアイコン消去
			ItemICon_H.SetActive(false);//アイテムアイコン消去
			ItemICon_I.SetActive(false);//アイテムアイコン消去
			g_root.ichi = 15;
			DisplayMap();
		}else{
			sound08.PlayOneShot (sound08.clip);

		}
	}

	public void c1120_B1()
	{
		ChangeDialB(0);
	}
	public void c1120_B2()
	{
		ChangeDialB(1);
	}
	public void c1120_B3()
	{
		ChangeDialB(2);
	}

	/// <summary>
	/// Lock B dials run 0 to 9 with wraparound, so Dial_B_Pic needs ten sprites.
	/// </summary>
	private void ChangeDialB(int dialNoB)
	{
		//数字が最大の場合
		if (dial_b[dialNoB] == 9)
		{
			dial_b[dialNoB] = 0;
		}
		else
		{
			dial_b[dialNoB] += 1;
		}
		ButtonDial_B[dialNoB].GetComponent<UnityEngine.UI.Image>().sprite = Dial_B_Pic[dial_b[dialNoB]];
		sound02.PlayOneShot (sound02.clip);
	}

	//B結果
	public void c1120_kettei()
	{
		chk = dial_b[0] * 100 + dial_b[1] * 10 + dial_b[2];
		//正解
		if(chk == 547 && g_root.pass_b == 0){
			sound07.PlayOneShot (sound07.clip);
			g_root.pass_b = 1;
			g_root.ichi = 21;
			DisplayMap();
		}else{
			sound08.PlayOneShot (sound08.clip);

		}
	}

	public void c1124_C1()
	{
		ChangeDialC(0);
	}
	public void c1124_C2()
	{
		ChangeDialC(1);
	}
	public void c1124_C3()
	{
		ChangeDialC(2);
	}
	public void c1124_C4()
	{
		ChangeDialC(3);
	}

	/// <summary>
	/// Lock C and lock D dials wrap after 5, giving six values per dial and six sprites.
	/// </summary>
	private void ChangeDialC(int dialNoC)
	{
		//数字が最大の場合
		if (dial_c[dialNoC] == 5)
		{
			dial_c[dialNoC] = 0;
		}
		else
		{
			dial_c[dialNoC] += 1;
		}
		ButtonDial_C[dialNoC].GetComponent<UnityEngine.UI.Image>().sprite = Dial_C_Pic[dial_c[dialNoC]];
		sound02.PlayOneShot (sound02.clip);
	}

	//C結果
	public void c1124_kettei()
	{
		chk = dial_c[0] * 1000 + dial_c[1] * 100 + dial_c[2] * 10 + dial_c[3];
		//正解
		if(chk == 3145 && g_root.pass_c == 0){
			sound07.PlayOneShot (sound07.clip);
			g_root.ichi = 25;
			g_root.pass_c = 1;
			DisplayMap();
		}else{
			sound08.PlayOneShot (sound08.clip);

		}
	}

	public void c1129_D1()
	{
		ChangeDialD(0);
	}
	public void c1129_D2()
	{
		ChangeDialD(1);
	}
	public void c1129_D3()
	{
		ChangeDialD(2);
	}

	private void ChangeDialD(int dialNoD)
	{
		//数字が最大の場合
		if (dial_d[dialNoD] == 5)
		{
			dial_d[dialNoD] = 0;
		}
		else
		{
			dial_d[dialNoD] += 1;
		}
		ButtonDial_D[dialNoD].GetComponent<UnityEngine.UI.Image>().sprite = Dial_D_Pic[dial_d[dialNoD]];
		sound02.PlayOneShot (sound02.clip);
	}

	//D結果
	public void c1129_kettei()
	{
		chk = dial_d[0] * 100 + dial_d[1] * 10 + dial_d[2];
		//正解
		if(chk == 351 && g_root.pass_d == 0){
			sound07.PlayOneShot (sound07.clip);
			g_root.pass_d = 1;
			g_root.ichi = 30;
			DisplayMap();
		}else{
			sound08.PlayOneShot (sound08.clip);

		}
	}

	//左クリック
	public void MoveLeft()
	{
		g_root.ichi = g_root.move_l;
		DisplayMap();
	}

	public void MoveRight()
	{
		g_root.ichi = g_root.move_r;
		DisplayMap();
	}

	public void MoveDown()
	{
		g_root.ichi = g_root.move_d;
		DisplayMap();
	}	

	/// <summary>
	/// The first tap selects the item (hand 1) and moves the frame over it; a second tap on the
	/// selected icon opens its detail panel at hand * 1000. The icons sit on a 5 x 2 grid: A to E
	/// at y -300 and F to J at y -408, with the same five x columns.
	/// </summary>
	public void Icon_A()
	{
		//選択中だったら
		if(g_root.hand == 1)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (1000, 0, 0);
		}else{
			//選択する
			g_root.hand = 1;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-340, -300, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_B()
	{
		//選択中だったら
		if(g_root.hand == 2)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (2000, 0, 0);
		}else{
			//選択する
			g_root.hand = 2;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-232, -300, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_C()
	{
		//選択中だったら
		if(g_root.hand == 3)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (3000, 0, 0);
		}else{
			//選択する
			g_root.hand = 3;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-124, -300, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_D()
	{
		//選択中だったら
		if(g_root.hand == 4)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (4000, 0, 0);
		}else{
			//選択する
			g_root.hand = 4;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-15, -300, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_E()
	{
		//選択中だったら
		if(g_root.hand == 5)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (5000, 0, 0);
		}else{
			//選択する
			g_root.hand = 5;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (93, -300, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_F()
	{
		//選択中だったら
		if(g_root.hand == 6)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (6000, 0, 0);
		}else{
			//選択する
			g_root.hand = 6;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-340, -408, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_G()
	{
		//選択中だったら
		if(g_root.hand == 7)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (7000, 0, 0);
		}else{
			//選択する
			g_root.hand = 7;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-232, -408, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_H()
	{
		//選択中だったら
		if(g_root.hand == 8)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (8000, 0, 0);
		}else{
			//選択する
			g_root.hand = 8;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-124, -408, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_I()
	{
		//選択中だったら
		if(g_root.hand == 9)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (9000, 0, 0);
		}else{
			//選択する
			g_root.hand = 9;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (-15, -408, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void Icon_J()
	{
		//選択中だったら
		if(g_root.hand == 10)
		{
			//詳細を表示
			ItemUpWindow.transform.localPosition = new Vector3 (10000, 0, 0);
		}else{
			//選択する
			g_root.hand = 10;
			sound02.PlayOneShot (sound02.clip);
			ItemICon_Waku.transform.localPosition = new Vector3 (93, -408, 0);
			ItemICon_Waku.SetActive(true);//アイテムアイコン枠表示
		}
	}

	public void ContinueGame()
	{
		ItemUpWindow.transform.localPosition = new Vector3 (0, 0, 0);
	}


	//iphoroid
	public void WalkThrough_iPhoroid(){
		sound11.PlayOneShot (sound11.clip);
		Application.OpenURL("https://www.iphoroid.jp/appli/detail/YOUR_APP_ID");
	}
	//公式HP
	public void Portal_Dasyutu(){
		sound11.PlayOneShot (sound11.clip);
		Application.OpenURL("http://escape-portal.example/archives/12350820.html");
	}
	//アプリ一覧
	public void Galverex_List(){
		sound11.PlayOneShot (sound11.clip);
		Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID/");
	}
	//アプリを終了
	public void CloseGame()
	{
		Application.Quit();
	}

	//選択肢を消す
	public void CloseChoise()
	{
		// Slides the pop-up strip to the choices panel at x 11000.
		ItemUpWindow.transform.localPosition = new Vector3 (11000, 0, 0);
	}

	//19　SE&BGM
	public void seButton()
	{
		// Cycles 0 -> 1 -> 2 -> 0, matching the three states that Start restores.
		if(g_root.se_on == 2){
			g_root.se_on = 0;
			AudioListener.volume = 1f;
			BgmCtr.SetActive(true);
			SeText.GetComponent<Text>().text = "BGM\nSE";
		}else{
			BgmCtr.SetActive(false);
			if(g_root.se_on == 1){
				g_root.se_on = 2;
				AudioListener.volume = 0f;
				SeText.GetComponent<Text>().text = "MUTE";
			}else{
				g_root.se_on = 1;
				SeText.GetComponent<Text>().text = "SE";
			}
		}
	}

	//20　セーブ
	public void SaveGame()
	{
		// Saving is blocked once the key is in the door or the ending loads (save_on 1). Each
		// g_root field is stored under its own prefixed key, and the d_check key is set to 1 to
		// mark that save data exists. PlayerPrefs.Save writes them out before the save panel at x
		// 12000 appears.
		if(g_root.save_on == 0){
			sound05.PlayOneShot (sound05.clip);
			PlayerPrefs.SetInt("CHO_11_item_a",g_root.item_a);
			PlayerPrefs.SetInt("CHO_11_item_b",g_root.item_b);
			PlayerPrefs.SetInt("CHO_11_item_c",g_root.item_c);
			PlayerPrefs.SetInt("CHO_11_item_d",g_root.item_d);
			PlayerPrefs.SetInt("CHO_11_item_e",g_root.item_e);
			PlayerPrefs.SetInt("CHO_11_item_f",g_root.item_f);
			PlayerPrefs.SetInt("CHO_11_item_g",g_root.item_g);
			PlayerPrefs.SetInt("CHO_11_item_h",g_root.item_h);
			PlayerPrefs.SetInt("CHO_11_item_i",g_root.item_i);
			PlayerPrefs.SetInt("CHO_11_item_j",g_root.item_j);
			PlayerPrefs.SetInt("CHO_11_move_r",g_root.move_r);
			PlayerPrefs.SetInt("CHO_11_move_l",g_root.move_l);
			PlayerPrefs.SetInt("CHO_11_move_d",g_root.move_d);
			PlayerPrefs.SetInt("CHO_11_ichi",g_root.ichi);
			PlayerPrefs.SetInt("CHO_11_pass_a",g_root.pass_a);
			PlayerPrefs.SetInt("CHO_11_pass_b",g_root.pass_b);
			PlayerPrefs.SetInt("CHO_11_pass_c",g_root.pass_c);
			PlayerPrefs.SetInt("CHO_11_pass_d",g_root.pass_d);
			PlayerPrefs.SetInt("CHO_11_pass_e",g_root.pass_e);
			PlayerPrefs.SetInt("CHO_11_shell_a",g_root.shell_a);
			PlayerPrefs.SetInt("CHO_11_shell_b",g_root.shell_b);
			PlayerPrefs.SetInt("CHO_11_shell_c",g_root.shell_c);
			PlayerPrefs.SetInt("CHO_11_shell_d",g_root.shell_d);
			PlayerPrefs.SetInt("CHO_11_shell_e",g_root.shell_e);
			PlayerPrefs.SetInt("CHO_11_shell_f",g_root.shell_f);
			PlayerPrefs.SetInt("CHO_11_shell_g",g_root.shell_g);
			PlayerPrefs.SetInt("CHO_11_se_on",g_root.se_on);
			PlayerPrefs.SetInt("CHO_11_d_check",1);
			PlayerPrefs.Save();
			ItemUpWindow.transform.localPosition = new Vector3 (12000, 0, 0);
		}
	}

	//場所切り替え
	private void DisplayMap()
	{
		// Locations run from 1 to 44. Location n moves AllMap to column (n-1) % 10 at -1000 per
		// step and row (n-1) / 10 at +1500 per step. For example, 13 gives index 12, so column 2
		// and row 1, which is (-2000, 1500). A value outside the cases leaves the position and
		// neighbours as they were.
		switch(g_root.ichi){
		case 1:
			g_root.move_r = 9;
			g_root.move_l = 34;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(0, 0, 0);
			break;
		case 2:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 1;
			AllMap.transform.localPosition = new Vector3(-1000, 0, 0);
			break;
		case 3:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 1;
			AllMap.transform.localPosition = new Vector3(-2000, 0, 0);
			break;
		case 4:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 3;
			AllMap.transform.localPosition = new Vector3(-3000, 0, 0);
			break;
		case 5:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 3;
			AllMap.transform.localPosition = new Vector3(-4000, 0, 0);
			break;
		case 6:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 3;
			AllMap.transform.localPosition = new Vector3(-5000, 0, 0);
			break;
		case 7:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 1;
			AllMap.transform.localPosition = new Vector3(-6000, 0, 0);
			break;
		case 8:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 1;
			AllMap.transform.localPosition = new Vector3(-7000, 0, 0);
			break;
		case 9:
			g_root.move_r = 18;
			g_root.move_l = 1;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(-8000, 0, 0);
			break;
		case 10:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 9;
			AllMap.transform.localPosition = new Vector3(-9000, 0, 0);
			break;
		case 11:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 10;
			AllMap.transform.localPosition = new Vector3(0, 1500, 0);
			break;
		case 12:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 9;
			AllMap.transform.localPosition = new Vector3(-1000, 1500, 0);
			break;
		case 13:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 12;
			AllMap.transform.localPosition = new Vector3(-2000, 1500, 0);
			break;
		case 14:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 10;
			AllMap.transform.localPosition = new Vector3(-3000, 1500, 0);
			break;
		case 15:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 10;
			AllMap.transform.localPosition = new Vector3(-4000, 1500, 0);
			break;
		case 16:
			g_root.move_r = 17;
			g_root.move_l = 0;
			g_root.move_d = 9;
			AllMap.transform.localPosition = new Vector3(-5000, 1500, 0);
			break;
		case 17:
			g_root.move_r = 0;
			g_root.move_l = 16;
			g_root.move_d = 9;
			AllMap.transform.localPosition = new Vector3(-6000, 1500, 0);
			break;
		case 18:
			// Arriving at either of these two locations zeroes s_cnt, so the next Update hides any
			// open speech bubble.
			g_root.s_cnt = 0;
			g_root.move_r = 34;
			g_root.move_l = 9;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(-7000, 1500, 0);
			break;
		case 19:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 18;
			AllMap.transform.localPosition = new Vector3(-8000, 1500, 0);
			break;
		case 20:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-9000, 1500, 0);
			break;
		case 21:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(0, 3000, 0);
			break;
		case 22:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-1000, 3000, 0);
			break;
		case 23:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-2000, 3000, 0);
			break;
		case 24:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-3000, 3000, 0);
			break;
		case 25:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-4000, 3000, 0);
			break;
		case 26:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-5000, 3000, 0);
			break;
		case 27:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-6000, 3000, 0);
			break;
		case 28:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-7000, 3000, 0);
			break;
		case 29:
			chk_m = string.Empty;
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-8000, 3000, 0);
			break;
		case 30:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(-9000, 3000, 0);
			break;
		case 31:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 19;
			AllMap.transform.localPosition = new Vector3(0, 4500, 0);
			break;
		case 32:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 9;
			AllMap.transform.localPosition = new Vector3(-1000, 4500, 0);
			break;
		case 33:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 9;
			AllMap.transform.localPosition = new Vector3(-2000, 4500, 0);
			break;
		case 34:
			g_root.s_cnt = 0;
			g_root.move_r = 1;
			g_root.move_l = 18;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(-3000, 4500, 0);
			break;
		case 35:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 34;
			AllMap.transform.localPosition = new Vector3(-4000, 4500, 0);
			break;
		case 36:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 34;
			AllMap.transform.localPosition = new Vector3(-5000, 4500, 0);
			break;
		case 37:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 36;
			AllMap.transform.localPosition = new Vector3(-6000, 4500, 0);
			break;
		case 38:
			g_root.move_r = 40;
			g_root.move_l = 40;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(-7000, 4500, 0);
			// Once the bucket has been used (item_d 2), both side arrows lead to 41 instead of 40.
			if(g_root.item_d == 2){
				g_root.move_r = 41;
				g_root.move_l = 41;
			}
			break;
		case 39:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 38;
			AllMap.transform.localPosition = new Vector3(-8000, 4500, 0);
			break;
		case 40:
			g_root.move_r = 38;
			g_root.move_l = 38;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(-9000, 4500, 0);
			break;
		case 41:
			// Refills the broom window with four placeholders, so each visit starts a new
			// sequence.
			chk_m = "ZZZZ";
			g_root.move_r = 38;
			g_root.move_l = 38;
			g_root.move_d = 0;
			AllMap.transform.localPosition = new Vector3(0, 6000, 0);
			break;
		case 42:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 40;
			if(g_root.item_d == 2){
				g_root.move_d = 41;
			}
			AllMap.transform.localPosition = new Vector3(-1000, 6000, 0);
			break;
		case 43:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 41;
			AllMap.transform.localPosition = new Vector3(-2000, 6000, 0);
			break;
		case 44:
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 34;
			AllMap.transform.localPosition = new Vector3(-3000, 6000, 0);
			break;
		}

		// Turns all three arrows on, then hides those with no neighbour. That way an arrow hidden
		// in the last location comes back here.
		BtLeft.SetActive(true);
		BtRight.SetActive(true);
		BtDown.SetActive(true);

		if(g_root.move_l == 0){
			BtLeft.SetActive(false);
		}
		if(g_root.move_r == 0){
			BtRight.SetActive(false);
		}
		if(g_root.move_d == 0){
			BtDown.SetActive(false);
		}
	}





}
