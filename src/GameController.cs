/*
 * Runs one level from start to result. Awake reads the chosen level and pet slots from
 * PlayerPrefs, spawns the pets beside the player, builds the target list and picks the map
 * sprites. It also pre-creates pooled coins and gems, parked off-screen at (100,100,100). During
 * play, other components call in to report pickups, enemy deaths and summons. Deaths advance
 * current_State and pass it to Next_Stage_Controller, and timers in Update throttle repeated
 * sounds. CheckWin or CheckLost then freezes time, adds the earnings to stored totals, saves the
 * kill count and may show an interstitial ad. number_Team, set once from the pet slots, decides
 * how many pet controllers each of these calls touches.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour {

	//Een chap

	public GameObject[] 			clond_Preafabs;
	GameObject[] 					clond_Object;

	public GameObject[] 			background_Preafabs;
	GameObject[] 					background_Object;

	public Next_Stage_Controller 	next_Stage;

	public SpriteRenderer 			map_1_Sprite_Render;
	public Sprite 					map_1_Sprites;

	//Ses map 
	public GameObject[] 			map_GameObject;
	public SpriteRenderer[] 		map_Sprite_Render;
	public Sprite[] 				map_2_Sprites;
	public Sprite[] 				map_3_Sprites;
	public Sprite[] 				map_4_Sprites;

	public Animator 				stage_Ui_Ani;
	public Text 					stage_Text;

	private Show_Inter_Ads 			show_In_Ads;

	private AudioSource 			audi;
	public AudioClip[] 				clip_Audi;

	public AudioSource 				enemy_Death;

	private bool 					isEnemy_Death;
	private float 					time_Enemy_Death;

	public Canvas 					uiCanvas;
	public Canvas 					pauseConvas;
	public Canvas 					gameoverCanvas;
	public GameObject 				gameover_Object;

	public Canvas 					levelCompoleteCanvas;
	public GameObject 				level_Conpokete_Object;

	//La gems

	//Gold
	public Text[] 					earnGold;
	public int 						currentGold;
	public int 						totalGold;
	private int 					gold_Per_Coin;

	public Text[] 					bouns_gold_Text;
	private int 					bouns_Gold;

	//Gem
	public Text[] 					earnGem;
	public int 						current_Gem;
	public int 						total_Gem;
	private int 					gem_Per_Pick_Up;

	public Text[] 					bouns_Gem_Text;
	private int 					bouns_Gem;


	//Enemy ninja
	//Quai thuong

	public GameObject[]				meel_Enemy_Peafabs;
	public GameObject[]				gun_Enemy_Peafabs;

	public GameObject[] 			melee_Start_Enemy_Object;
	public EnemyController[] 		melee_Enemy_Control;

	private Vector3 				spawn_bot_Pos = new Vector3 (100f, 100f, 0f);


	private int 					number_Melee_Enemy_Spawm;
	private int 					random_Melee_Enemy_Spawm;

	private GameObject[] 			gun_Start_Enemy_Object;
	private Gun_Enemy_Controller[] 	gun_Enemy_Control;

	private Check_Gun_Sword_Enemy[] check_Pet_Die;

	//enemy die
	public int enemy_Live_List_Number;
	private int number_Gun_Enemy_Spawm;
	private int random_Gun_Enemy_Spawm;

	/// <summary>
	/// Static stage counter, reset to 0 in Awake and raised by one each time a stage's kill quota
	/// is met in Add_Death_Sound.
	/// </summary>
	public static int 				current_State;
	/// <summary>
	/// Deaths needed before current_State advances; with a value of 1 or less, every death advances
	/// the stage.
	/// </summary>
	public int 						number_Compalete_Enemy_Spawm;
	public static int 				number_sortingLayer_Enemy;

	public bool 					is_Compalete_Spawm_Enemy;
	private int 					number_Enemy_death;
	public int 						enemy_Dame;
	public int 						boss_Dame;
	public int 						boss_Skill1_Dame;

	//enemy_UI_List
	//Melee_Enemy
	public List<GameObject> 		melee_Current_Enemy_Object = new List<GameObject>();
	//gun_enemy
	public List<GameObject>			gun_Current_Enemy_Object = new List<GameObject>();

	/// <summary>
	/// Enemies still alive; Add_Death_Sound removes the dead one and Check_Death_Pet walks whatever
	/// remains.
	/// </summary>
	public List<GameObject>			enemy_Live = new List<GameObject>();

	//Gold Coin
	private float 					time_PickUp_Coin;
	/// <summary>
	/// One gate shared by coin and gem pickups, so either pickup silences the other's sound until
	/// Update clears it after 0.2 s.
	/// </summary>
	private bool 					isPick_Up_Coin;

	public GameObject 				gold_Coin_Peafabs;
	public GameObject				gem_Peafabs;
	GameObject[] 					gold_Coin_Object;
	/// <summary>
	/// Next coin pool slot to reuse, cycling 0..9; score_Spawn_Gem does the same for the 5 gems.
	/// </summary>
	private int 					score_Spawn_Coin;
	GameObject[] 					gem_Object;
	private int 					score_Spawn_Gem;

	private int 					random_Spawn_Coin;
	private int 					random_Spawn_Gem;

	public AudioSource 				summon_Enemy;
	private float 					time_Summon_Enemy;
	private bool 					is_Summon_Enemy;


	/// <summary>
	/// Starts true in Awake, so Update and PauseGame do nothing until this is set false.
	/// </summary>
	public  bool 					isLost_Win;

	private int 					currentLevel;
	private int 					random_Show_Ads;


	//boss_Enemy

	public GameObject[] 			bossGame_Peafabs;
	GameObject 						boss_Object;
	Boss_Controller 				boss_Con;

	public Text 					begin_Stage_Text;
	public SpriteRenderer 			sprite_Ren;
	public GameObject 				sprite_Ren_Object;

	public Sprite 					cheap_Win_Game;

	//1 player
	//2 player + pet
	//3 player + pet + pet

	public	GameObject[] 			set_Target_Object;
	/// <summary>
	/// 1 = player alone, 2 = player plus one pet, 3 = player plus two pets; set in Add_pet_Ability
	/// and read by every per-pet switch below.
	/// </summary>
	private int 					number_Team;


	//Add pet's

	private GameObject 				player_target;
	private PlayerController		player_Con;


	public static bool 				is_Pet_Death;

	private int 					pet_1_Score;
	private int 					pet_2_Score;

	private GameObject 				pet_1_Object;
	private GameObject 				pet_2_Object;

	public GameObject[] 			pet_peafabs;

	private Pet_Controller 			pet_1_Con;
	private Pet_Controller 			pet_2_Con;

	public Slider[] 				add_pet_Slider;
	public Text[] 					add_pet_Level_Text;
	public Image[] 					add_Pet_Image;

	public Sprite[] 				pet_Sprite_Icon;

	public GameObject[] 			pet_Object_UI;

	/// <summary>
	/// While true, PauseGame refuses to pause.
	/// </summary>
	public bool 					is_Wait_To_win_Game;
	/// <summary>
	/// Loaded from MONTER_KILLED in Awake and written back on both win and loss.
	/// </summary>
	public int 						monter_Killed;


	void Awake(){

		// Forces a 5:3 camera aspect regardless of the device screen.
		Camera.main.aspect = 1.6666666f;

		// Time.timeScale is global and persists across scene loads, so the 0 left by CheckWin,
		// CheckLost or PauseGame must be undone here.
		Time.timeScale = 1f;
		show_In_Ads = GetComponent<Show_Inter_Ads>();
		audi = GetComponent<AudioSource>();


		// Needs an object tagged Player, and must come before Set_Player_Pet_Chose because pets
		// spawn at the player's x position.
		player_target = GameObject.FindGameObjectWithTag ("Player");
		player_Con = player_target.GetComponent<PlayerController> ();
		Set_Player_Pet_Chose ();

		current_State = 0;
		number_sortingLayer_Enemy = 1;
		number_Enemy_death = 0;

		is_Wait_To_win_Game = false;
		is_Compalete_Spawm_Enemy = false;
		is_Pet_Death = false;
		enemy_Live_List_Number = 0;

		// Must precede Load_Map, which selects sprites from the currentLevel read here.
		Set_UP_Level();
		Load_Map();

		time_Enemy_Death = 0f;
		isEnemy_Death = false;

		time_PickUp_Coin = 0f;
		isPick_Up_Coin = false;

		time_Summon_Enemy = 0f;
		is_Summon_Enemy = false;

		currentGold = 0;
		totalGold = 0;

		isLost_Win = true;

		random_Show_Ads = 0;


		//Coin
		score_Spawn_Coin = 0;
		score_Spawn_Gem = 0;
		random_Spawn_Gem = 0;

		random_Spawn_Coin = 0;

		gold_Coin_Object = new GameObject[10];
		for (int i = 0; i < gold_Coin_Object.Length; i++) {
			// Coins are created once and later moved into place by Spawn_Gold_Coin instead of
			// being instantiated per drop.
			gold_Coin_Object [i] = Instantiate (gold_Coin_Peafabs, Vector3.one * 100, Quaternion.identity);
		}

		// The gem pool has 5 slots, and Spawn_Gem wraps its index at the pool's length.
		gem_Object = new GameObject[5];
		for (int i = 0; i < gem_Object.Length; i++) {
			gem_Object [i] = Instantiate (gem_Peafabs, Vector3.one * 100, Quaternion.identity);
		}

		monter_Killed = PlayerPrefs.GetInt ("MONTER_KILLED");
	}

	/// <summary>
	/// Rebuilds the array from the current enemy_Live on every call; each live enemy must carry a
	/// Check_Gun_Sword_Enemy component.
	/// </summary>
	public void Check_Death_Pet(){
		check_Pet_Die = new Check_Gun_Sword_Enemy[enemy_Live.Count];
		for (int i = 0; i < enemy_Live.Count; i++) {
			check_Pet_Die [i] = enemy_Live [i].GetComponent<Check_Gun_Sword_Enemy> ();
			check_Pet_Die [i].Add_Enemy_Check_Death_Pet ();
		}
	}

	/// <summary>
	/// A slot value of 1–4 selects pet_peafabs and pet_Sprite_Icon at index value−1, and 0 means an
	/// empty slot. For example, SLOT_1=3 and SLOT_2=0 spawn pet_peafabs[2] and give number_Team 2.
	/// The second slot is read only when the first is filled.
	/// </summary>
	private void Add_pet_Ability(){
		pet_1_Score = PlayerPrefs.GetInt ("SLOT_1_Pet_CHOSE");
		pet_2_Score = PlayerPrefs.GetInt ("SLOT_2_Pet_CHOSE");

		if (pet_1_Score == 0) {
			number_Team = 1;
		}

		if (pet_1_Score > 0) {
			switch (pet_1_Score) {

			case 1:
				// Pet 1 appears 2 units right of the player, pet 2 appears 2 units left, and both
				// sit at y = −2.9.
				pet_1_Object = Instantiate (pet_peafabs [0], new Vector3 (player_target.transform.position.x + 2f, -2.9f, 0f), Quaternion.identity);
				add_Pet_Image [0].sprite = pet_Sprite_Icon [0];

				break;

			case 2:
				pet_1_Object = Instantiate (pet_peafabs [1], new Vector3 (player_target.transform.position.x + 2f, -2.9f, 0f), Quaternion.identity);
				add_Pet_Image [0].sprite = pet_Sprite_Icon [1];

				break;

			case 3:
				pet_1_Object = Instantiate (pet_peafabs [2], new Vector3 (player_target.transform.position.x + 2f, -2.9f, 0f), Quaternion.identity);
				add_Pet_Image [0].sprite = pet_Sprite_Icon [2];

				break;

			case 4:
				pet_1_Object = Instantiate (pet_peafabs [3], new Vector3 (player_target.transform.position.x + 2f, -2.9f, 0f), Quaternion.identity);
				add_Pet_Image [0].sprite = pet_Sprite_Icon [3];

				break;
			}


			pet_1_Con = pet_1_Object.GetComponent<Pet_Controller> ();
			// Pet 1 is bound to sliders 0 and 1 and level text 0; pet 2 below gets sliders 2 and 3
			// and text 1.
			pet_1_Con.Add_Pet_Layer_Start_Game (1, add_pet_Slider [0], add_pet_Slider [1], add_pet_Level_Text [0], add_Pet_Image [0]);


			pet_Object_UI[0].SetActive(true);


			if (pet_2_Score == 0) {
				number_Team = 2;
			}

			if (pet_2_Score > 0) {
				
				number_Team = 3;

				switch (pet_2_Score) {

				case 1:
					pet_2_Object = Instantiate (pet_peafabs [0], new Vector3 (player_target.transform.position.x - 2f, -2.9f, 0f), Quaternion.identity);
					add_Pet_Image [1].sprite = pet_Sprite_Icon [0];

					break;

				case 2:
					pet_2_Object = Instantiate (pet_peafabs [1], new Vector3 (player_target.transform.position.x - 2f, -2.9f, 0f), Quaternion.identity);
					add_Pet_Image [1].sprite = pet_Sprite_Icon [1];

					break;

				case 3:
					pet_2_Object = Instantiate (pet_peafabs [2], new Vector3 (player_target.transform.position.x - 2f, -2.9f, 0f), Quaternion.identity);
					add_Pet_Image [1].sprite = pet_Sprite_Icon [2];

					break;

				case 4:
					pet_2_Object = Instantiate (pet_peafabs [3], new Vector3 (player_target.transform.position.x - 2f, -2.9f, 0f), Quaternion.identity);
					add_Pet_Image [1].sprite = pet_Sprite_Icon [3];

					break;
				}

				pet_2_Con = pet_2_Object.GetComponent<Pet_Controller> ();
				pet_2_Con.Add_Pet_Layer_Start_Game (2, add_pet_Slider [2], add_pet_Slider [3], add_pet_Level_Text [1], add_Pet_Image [1]);

				pet_Object_UI[1].SetActive(true);
			}

		}

	}

	private void Set_Player_Pet_Chose(){

		Add_pet_Ability ();

		// Index 0 is always the player, followed by pet 1 and then pet 2, so for teams 1–3 the
		// array length matches number_Team.
		switch (number_Team) {
		case 0:
			set_Target_Object = new GameObject[1];
			set_Target_Object [0] = player_target;
			break;

		case 1:
			set_Target_Object = new GameObject[1];
			set_Target_Object [0] = player_target;
			break;

		case 2:

			set_Target_Object = new GameObject[2];
			set_Target_Object [0] = player_target;
			set_Target_Object [1] = pet_1_Object;
			break;

		case 3:

			set_Target_Object = new GameObject[3];
			set_Target_Object [0] = player_target;
			set_Target_Object [1] = pet_1_Object;
			set_Target_Object [2] = pet_2_Object;
			break;

		default:
			set_Target_Object = new GameObject[2];
			set_Target_Object [0] = player_target;
			set_Target_Object [1] = pet_1_Object;
			break;
		}
	} 	

	/// <summary>
	/// Called between stages: living pets are placed back beside the player, and dead pets are
	/// parked at x=500 (pet 1) or x=−500 (pet 2), far from the player.
	/// </summary>
	public void Set_pet_Next_Stage(){
		switch (number_Team) {
		case 1:break;
		case 2:
			if (pet_1_Con.current_Health_Pet > 0) {
				pet_1_Object.transform.position = new Vector3 (player_target.transform.position.x + 2f, -2.9f, 0f);
			}
			if (pet_1_Con.current_Health_Pet <= 0) {
				pet_1_Object.transform.position = new Vector3 (500f, -2.9f, 0f);
			}
			break;
		case 3:

			if (pet_1_Con.current_Health_Pet > 0) {
				pet_1_Object.transform.position = new Vector3 (player_target.transform.position.x + 2f, -2.9f, 0f);
			}
			if (pet_1_Con.current_Health_Pet <= 0) {
				pet_1_Object.transform.position = new Vector3 (500f, -2.9f, 0f);
			}

			if (pet_2_Con.current_Health_Pet > 0) {
				pet_2_Object.transform.position = new Vector3 (player_target.transform.position.x - 2f, -2.9f, 0f);
			}
			if (pet_2_Con.current_Health_Pet <= 0) {
				pet_2_Object.transform.position = new Vector3 (-500f, -2.9f, 0f);
			}

			break;
		}
	}

	//currentLevel from the level select
	private void Set_UP_Level(){
		// Rewards scale with level; for example, level 5 gives 15 gold per coin and a base bonus
		// of 150 gold.
		currentLevel = PlayerPrefs.GetInt ("LEVEL_CHOSE");
		gold_Per_Coin = 10 + currentLevel;
		gem_Per_Pick_Up = 1;
		bouns_Gold = 100 + 10 * currentLevel;
		bouns_Gem = 2;
	}

	//load map
	private void Load_Map(){
		// Levels divisible by 4 use the single map sprite. Remainders 1, 2 and 3 pick map_2, map_3
		// or map_4 respectively; for example, level 6 gives 6%4=2, so map_3_Sprites is used.
		if (currentLevel % 4 == 0) {
			map_1_Sprite_Render.sprite = map_1_Sprites;
			return;
		}
		Sprite[][] map_Sprites = { map_2_Sprites, map_3_Sprites, map_4_Sprites };
		for (int i = 0; i < map_GameObject.Length; i++) {
			map_GameObject [i].SetActive (true);
			// Each sprite set needs at least as many entries as map_GameObject has objects.
			map_Sprite_Render [i].sprite = map_Sprites [currentLevel % 4 - 1] [i];
		}
	}





	public void Add_Exp_Player_Pet(){
		// Only team sizes 1–3 give experience; any other value gives none.
		switch (number_Team) {
		case 1:
			player_Con.Add_Exp_Player ();
			break;
		case 2:
			player_Con.Add_Exp_Player ();
			pet_1_Con.Add_Exp_Pet ();
			break;
		case 3:
			player_Con.Add_Exp_Player ();
			pet_1_Con.Add_Exp_Pet ();
			pet_2_Con.Add_Exp_Pet ();
			break;
		}
	}

	void Update () {

		if (isLost_Win) {
			return;
		}

		// Timers use Time.deltaTime, so they stop advancing while timeScale is 0.
		time_PickUp_Coin += Time.deltaTime;
		if (time_PickUp_Coin >= 0.2f && isPick_Up_Coin) {

			isPick_Up_Coin = false;
			time_PickUp_Coin = 0f;
		}


		time_Enemy_Death += Time.deltaTime;

		if (time_Enemy_Death >= 0.5f && isEnemy_Death) {
			isEnemy_Death = false;
			time_Enemy_Death = 0f;
		}

		time_Summon_Enemy += Time.deltaTime;
		if (time_Summon_Enemy >= 0.4f && is_Summon_Enemy) {
			is_Summon_Enemy = false;
			time_Summon_Enemy = 0f;
		}
	}

	/// <summary>
	/// On a loss, only the gold and gems picked up this run are banked; both bonus labels show +0.
	/// </summary>
	public void CheckLost(){
		uiCanvas.enabled = false;
		gameoverCanvas.enabled = true;

		gameover_Object.SetActive (true);

		switch (number_Team) {
		case 1:break;
		case 2:
			pet_1_Con.Save_Pet_Win_Or_Lost_Game ();
			break;
		case 3:
			pet_1_Con.Save_Pet_Win_Or_Lost_Game ();
			pet_2_Con.Save_Pet_Win_Or_Lost_Game ();
			break;
		}

		// Freezing time also stops the Update timers and any deltaTime-driven gameplay.
		Time.timeScale = 0f;

		totalGold = PlayerPrefs.GetInt ("TOTAL_GOLD");
		totalGold = totalGold + currentGold;
		PlayerPrefs.SetInt ("TOTAL_GOLD", totalGold);

		earnGold [0].text = "+" + currentGold;
		bouns_gold_Text[0].text = "+0";

		total_Gem = PlayerPrefs.GetInt ("TOTAL_GEM");
		total_Gem = total_Gem + current_Gem;
		PlayerPrefs.SetInt ("TOTAL_GEM", total_Gem);

		earnGem [0].text = "+" + current_Gem;
		bouns_Gem_Text[0].text = "+0";

		PlayerPrefs.SetInt ("MONTER_KILLED", monter_Killed);



		// A loss always shows an ad, and storing 2 lets OnDesTroy_Ads release it later.
		random_Show_Ads = 2;
		Add_Show_Ads ();

		// On a boss level, a loss sets BOSS_LV back to 1.
		if (Boss_Chanller_Controller.is_Boss_Or_Monter_Level) {
			PlayerPrefs.SetInt ("BOSS_LV", 1);
			PlayerPrefs.Save ();
		}

	}

	public void CheckWin(){
		uiCanvas.enabled = false;
		levelCompoleteCanvas.enabled = true;
		level_Conpokete_Object.SetActive (true);

		player_Con.Add_Slider_Win_Game ();

		switch (number_Team) {
		case 1:break;
		case 2:
			pet_1_Con.Save_Pet_Win_Or_Lost_Game ();
			break;
		case 3:
			pet_1_Con.Save_Pet_Win_Or_Lost_Game ();
			pet_2_Con.Save_Pet_Win_Or_Lost_Game ();
			break;
		}

		Time.timeScale = 0f;

		//Save Level 

		if (Boss_Chanller_Controller.is_Boss_Or_Monter_Level) {
			// On a boss level, a win raises BOSS_LV by one.
			int levelsBoss = PlayerPrefs.GetInt ("BOSS_LV");
			levelsBoss++;
			PlayerPrefs.SetInt ("BOSS_LV", levelsBoss);
		} else {
			int levels = PlayerPrefs.GetInt ("LEVELS");
			// Only the first clear of the highest unlocked level quadruples the gold bonus and
			// unlocks the next level. For example, with LEVELS=5 and level 5 played, the bonus
			// becomes 150×4=600 and LEVELS becomes 6; replaying level 3 keeps the bonus at 130.
			if (currentLevel >= levels) {
				bouns_Gold = bouns_Gold * 4;
				currentLevel = currentLevel + 1;
				PlayerPrefs.SetInt ("LEVELS", currentLevel);
			}
		}



		//Update Save Gold 

		totalGold = PlayerPrefs.GetInt ("TOTAL_GOLD");
		// The bonus is added on top of the gold picked up; gems always get the flat bonus of 2.
		totalGold = totalGold + bouns_Gold + currentGold;
		PlayerPrefs.SetInt ("TOTAL_GOLD", totalGold);

		earnGold [1].text = "+" + currentGold;
		bouns_gold_Text[1].text = "+" + bouns_Gold;

		//Update Save Gem 

		total_Gem = PlayerPrefs.GetInt ("TOTAL_GEM");
		total_Gem = total_Gem + current_Gem + bouns_Gem;
		PlayerPrefs.SetInt ("TOTAL_GEM", total_Gem);

		earnGem [1].text = "+" + current_Gem;
		bouns_Gem_Text[1].text = "+" + bouns_Gem;

		PlayerPrefs.SetInt ("MONTER_KILLED", monter_Killed);

		PlayerPrefs.Save ();

		// The integer Random.Range excludes its upper bound, so the result is 1 or 2 and about
		// half of wins show an ad.
		random_Show_Ads = Random.Range (1, 3);

		if (random_Show_Ads == 2) {
			Add_Show_Ads ();
		}


	}

	/// <summary>
	/// The gem is always counted; only the sound is skipped while the shared pickup gate is set.
	/// </summary>
	public void Add_Gem(){
		current_Gem = current_Gem + gem_Per_Pick_Up;
		if (isPick_Up_Coin) {
			return;
		}
		// Clip 1 is the pickup sound; Stop before Play restarts it even if it is already playing.
		audi.clip = clip_Audi [1];
		audi.Stop ();
		audi.Play ();
		isPick_Up_Coin = true;
	}

	public void Add_Coin(){
		currentGold = currentGold + gold_Per_Coin;
		if (isPick_Up_Coin) {
			return;
		}
		audi.clip = clip_Audi [1];
		audi.Stop ();
		audi.Play ();
		isPick_Up_Coin = true;
	}







	/// <summary>
	/// Each passive_Skill_6 level n from 0 to 10 shrinks the range to 20−n, and a gem drops only
	/// when the roll equals 2. The chance therefore runs from 1/20 at level 0 to 1/10 at level 10
	/// or above. Negative levels also fall to the default.
	/// </summary>
	public void Spawn_Gem(Vector3 pos_Spawn_Gem){

		switch (PlayerController.passive_Skill_6) {
		case 0:
			random_Spawn_Gem = Random.Range (0, 20);
			break;
		case 1:
			random_Spawn_Gem = Random.Range (0, 19);
			break;
		case 2:
			random_Spawn_Gem = Random.Range (0, 18);
			break;
		case 3:
			random_Spawn_Gem = Random.Range (0, 17);
			break;
		case 4:
			random_Spawn_Gem = Random.Range (0, 16);
			break;
		case 5:
			random_Spawn_Gem = Random.Range (0, 15);
			break;
		case 6:
			random_Spawn_Gem = Random.Range (0, 14);
			break;
		case 7:
			random_Spawn_Gem = Random.Range (0, 13);
			break;
		case 8:
			random_Spawn_Gem = Random.Range (0, 12);
			break;
		case 9:
			random_Spawn_Gem = Random.Range (0, 11);
			break;
		case 10:
			random_Spawn_Gem = Random.Range (0, 10);
			break;
		default:
			random_Spawn_Gem = Random.Range (0, 10);
			break;
		}

		if (random_Spawn_Gem == 2) {
			// If the pool slot still holds an uncollected gem, that gem is moved to the new spot.
			gem_Object [score_Spawn_Gem].transform.position = pos_Spawn_Gem;
			score_Spawn_Gem++;
			if (score_Spawn_Gem >= gem_Object.Length) {
				score_Spawn_Gem = 0;
			}
		}

	}

	public void Spawn_Gold_Coin(Vector3 pos_Spawn_Coin){

		// A coin drops when the roll equals 2. The chance is 1/8 at passive_Skill_5 level 0, 1/7
		// at levels 1–2, 1/6 at 3–4, 1/5 at 5–6, 1/4 at 7–8 and 1/3 from level 9 on.
		switch (PlayerController.passive_Skill_5) {
		case 0:
			random_Spawn_Coin = Random.Range (0, 8);
			break;
		case 1:
			random_Spawn_Coin = Random.Range (0, 7);
			break;
		case 2:
			random_Spawn_Coin = Random.Range (0, 7);
			break;
		case 3:
			random_Spawn_Coin = Random.Range (0, 6);
			break;
		case 4:
			random_Spawn_Coin = Random.Range (0, 6);
			break;
		case 5:
			random_Spawn_Coin = Random.Range (0, 5);
			break;
		case 6:
			random_Spawn_Coin = Random.Range (0, 5);
			break;
		case 7:
			random_Spawn_Coin = Random.Range (0, 4);
			break;
		case 8:
			random_Spawn_Coin = Random.Range (0, 4);
			break;
		case 9:
			random_Spawn_Coin = Random.Range (0, 3);
			break;
		case 10:
			random_Spawn_Coin = Random.Range (0, 3);
			break;
		default:
			random_Spawn_Coin = Random.Range (0, 3);
			break;
		}

		if (random_Spawn_Coin == 2) {
			// Round-robin reuse of the 10 pooled coins; the oldest coin is relocated if it was
			// never collected.
			gold_Coin_Object [score_Spawn_Coin].transform.position = pos_Spawn_Coin;
			score_Spawn_Coin++;
			if (score_Spawn_Coin >= gold_Coin_Object.Length) {
				score_Spawn_Coin = 0;
			}
		}
	}


	/// <summary>
	/// Pausing is refused after the run has ended, before play starts and while a win is pending.
	/// </summary>
	public void PauseGame(){

		if (isLost_Win) {
			return;
		}

		if (is_Wait_To_win_Game) {
			return;
		}

		uiCanvas.enabled = false;
		pauseConvas.enabled = true;

		Time.timeScale = 0f;
	}

	public void ResumeGame(){

		// Restores the in-game UI and normal time flow.
		uiCanvas.enabled = true;
		pauseConvas.enabled = false;

		Time.timeScale = 1f;
	}

	void Add_Show_Ads(){
		show_In_Ads.ShowInterstitial ();
	}

	/// <summary>
	/// Releases the ad only when the last win or loss chose to show one; random_Show_Ads is 0 from
	/// Awake otherwise.
	/// </summary>
	public void OnDesTroy_Ads(){
		if (random_Show_Ads == 2) {
			show_In_Ads.DesTroy_In_Ads ();
		}
	}

	public void Add_Death_Sound(GameObject dead_Enemy) {

		//xoa enemy list
		enemy_Live.Remove(dead_Enemy);

		number_Enemy_death++;
		// The kill count goes up on every death, even when the death sound is skipped, and before
		// the last stage's win saves it.
		monter_Killed++;

		// For example, with a quota of 5, the fifth death raises current_State, notifies
		// Next_Stage_Controller and restarts the count at zero.
		if (number_Enemy_death >= number_Compalete_Enemy_Spawm) {
			current_State++;
			next_Stage.Set_Next_Stage (current_State);
			number_Enemy_death = 0;
		}

		// Only the sound is throttled, allowing at most one restart until Update clears the flag
		// after 0.5 s.
		if (isEnemy_Death) {
			return;
		}
		enemy_Death.Stop();
		enemy_Death.Play();
		isEnemy_Death = true;
	}

	public void Add_Summon_Enemy_Sound(){
		// Summon sounds are throttled by a 0.4 s window cleared in Update.
		if (is_Summon_Enemy) {
			return;
		}
		summon_Enemy.Stop ();
		summon_Enemy.Play ();
		is_Summon_Enemy = true;
	}

	public void Add_Void_Win(){
		// Uses the same source as pickups, so clip 0 replaces and stops any pickup sound that is
		// playing.
		audi.clip = clip_Audi [0];
		audi.Stop ();
		audi.Play ();
	}
}
