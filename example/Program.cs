// The start: does the engine's part. It builds the scene as the Unity scene holds it, then runs level 0.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Stands in for a play session: each pass runs one 0.1 s frame, and the loop stops when the
	/// level-complete canvas is enabled or after 9999 frames, so a level that never ends still
	/// returns.
	/// </summary>
	public static void Main(){
		//as the menus would
		PlayerPrefs.SetInt ("LEVEL_CHOSE", 0);
		// In the tests this saved value becomes the chosen pet's number, and an unset slot 1
		// leaves the team without a pet.
		PlayerPrefs.SetInt ("SLOT_1_Pet_CHOSE", 1);

		// Build_Scene must come before Load: Load calls Awake and then Start on objects already in
		// the scene, and Start code such as Next_Stage_Controller's reads the references wired
		// here.
		GameController gameCon = Build_Scene ();
		PlayerLoop.Load ();

		string stage = "";
		for (int frame = 1; frame < 10000 && !gameCon.levelCompoleteCanvas.enabled; frame++) {
			if (gameCon.stage_Text.text != stage) {
				stage = gameCon.stage_Text.text;
				System.Console.WriteLine (stage);
			}
			PlayerLoop.Frame (0.1f);
			//standing in for the fight: one live enemy ends each second
			if (frame % 10 == 0 && gameCon.enemy_Live.Count > 0) {
				Kill_Enemy (gameCon, gameCon.enemy_Live [0]);
			}
		}

		// Index 1 of each text pair is the win side, as Build_Scene names them.
		System.Console.WriteLine ("Level complete: " + GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerController> ().level_Text.text
			+ ", gold " + gameCon.earnGold [1].text + " bonus " + gameCon.bouns_gold_Text [1].text
			+ ", gem " + gameCon.earnGem [1].text + " bonus " + gameCon.bouns_Gem_Text [1].text);
		foreach (string key in new string[] { "TOTAL_GOLD", "TOTAL_GEM", "LEVELS", "MONTER_KILLED" }) {
			System.Console.WriteLine (key + " " + PlayerPrefs.GetInt (key));
		}
	}

	//as an enemy's death would
	public static void Kill_Enemy(GameController gameCon, GameObject enemy){
		// Drops use the enemy's position; the enemy is deactivated before Add_Death_Sound receives
		// it.
		gameCon.Spawn_Gold_Coin (enemy.transform.position);
		gameCon.Spawn_Gem (enemy.transform.position);
		gameCon.Add_Exp_Player_Pet ();
		enemy.SetActive (false);
		gameCon.Add_Death_Sound (enemy);
	}

	public static GameController Build_Scene(){
		// Clearing lets the tests call this once per case: FindGameObjectWithTag returns the first
		// active object with the tag in scene order, so an old scene's objects would be found
		// before the new ones.
		PlayerLoop.Clear ();

		GameObject camera_Object = new GameObject ("Main Camera");
		// Tagged so the stub's Camera.main, which looks up the MainCamera tag, finds it.
		camera_Object.tag = "MainCamera";
		camera_Object.AddComponent<Camera> ();
		Camera_Music music = camera_Object.AddComponent<Camera_Music> ();
		// Each snapshot and sprite is its own object, so the tests can tell them apart with
		// Assert.Same.
		music.nomar = new AudioMixerSnapshot ();
		music.Mute = new AudioMixerSnapshot ();
		music.spriteNomar = new Sprite ();
		music.spriteMute = new Sprite ();
		music.musicImage = Add<Image> ("Music Button");

		GameObject player = new GameObject ("Player");
		player.tag = "Player";
		PlayerController player_Con = player.AddComponent<PlayerController> ();
		player_Con.exp_Slider = Add<Slider> ("Player Exp");
		player_Con.level_Text = Add<Text> ("Player Level");

		GameObject gameCon_Object = new GameObject ("GameController");
		gameCon_Object.tag = "GameController";
		GameController gameCon = gameCon_Object.AddComponent<GameController> ();
		// This first AudioSource is the one GetComponent<AudioSource>() returns, since lookup goes
		// in adding order; the death and summon sounds get two separate sources.
		gameCon_Object.AddComponent<AudioSource> ();
		gameCon_Object.AddComponent<Show_Inter_Ads> ();
		gameCon.enemy_Death = gameCon_Object.AddComponent<AudioSource> ();
		gameCon.summon_Enemy = gameCon_Object.AddComponent<AudioSource> ();
		gameCon.clip_Audi = new AudioClip[] { new AudioClip (), new AudioClip () };

		Enemy_Spawm_Controller enemy_Spawm = Add<Enemy_Spawm_Controller> ("Enemy Spawm");
		// Add_Enemy gives each prefab the Check_Gun_Sword_Enemy and SpriteRenderer that
		// EnemyController's methods fetch with GetComponent.
		enemy_Spawm.meel_Enemy_Peafabs = new GameObject[] { Add_Enemy<EnemyController> ("Melee Enemy 1"), Add_Enemy<EnemyController> ("Melee Enemy 2") };
		enemy_Spawm.gun_Enemy_Peafabs = new GameObject[] { Add_Enemy<Gun_Enemy_Controller> ("Gun Enemy") };

		gameCon.next_Stage = Add<Next_Stage_Controller> ("Next Stage");
		gameCon.next_Stage.enemy_Spawm = enemy_Spawm;
		// Set_Next_Stage moves on for states 1 and 2 and wins at 3, so the tests end three waves
		// before the level completes.
		gameCon.next_Stage.number_Stage = 3;

		gameCon.uiCanvas = Add<Canvas> ("UI");
		// These canvases start disabled; Main's loop watches levelCompoleteCanvas.enabled to know
		// the level is won.
		gameCon.pauseConvas = Add_Off<Canvas> ("Pause");
		gameCon.gameoverCanvas = Add_Off<Canvas> ("Game Over");
		gameCon.levelCompoleteCanvas = Add_Off<Canvas> ("Level Complete");
		gameCon.gameover_Object = new GameObject ("Game Over Panel");
		gameCon.level_Conpokete_Object = new GameObject ("Level Complete Panel");
		gameCon.gameover_Object.SetActive (false);
		gameCon.level_Conpokete_Object.SetActive (false);

		gameCon.stage_Text = Add<Text> ("Stage");
		gameCon.earnGold = new Text[] { Add<Text> ("Lost Gold"), Add<Text> ("Win Gold") };
		gameCon.bouns_gold_Text = new Text[] { Add<Text> ("Lost Bonus Gold"), Add<Text> ("Win Bonus Gold") };
		gameCon.earnGem = new Text[] { Add<Text> ("Lost Gem"), Add<Text> ("Win Gem") };
		gameCon.bouns_Gem_Text = new Text[] { Add<Text> ("Lost Bonus Gem"), Add<Text> ("Win Bonus Gem") };

		gameCon.map_1_Sprite_Render = Add<SpriteRenderer> ("Map 1");
		gameCon.map_1_Sprites = new Sprite ();
		gameCon.map_Sprite_Render = new SpriteRenderer[] { Add<SpriteRenderer> ("Map Back"), Add<SpriteRenderer> ("Map Front") };
		gameCon.map_GameObject = new GameObject[] { gameCon.map_Sprite_Render [0].gameObject, gameCon.map_Sprite_Render [1].gameObject };
		// Both map layers start inactive; the tests expect level 0 to leave them so and level 5 to
		// turn them on.
		gameCon.map_GameObject [0].SetActive (false);
		gameCon.map_GameObject [1].SetActive (false);
		gameCon.map_2_Sprites = new Sprite[] { new Sprite (), new Sprite () };
		gameCon.map_3_Sprites = new Sprite[] { new Sprite (), new Sprite () };
		gameCon.map_4_Sprites = new Sprite[] { new Sprite (), new Sprite () };

		gameCon.pet_peafabs = new GameObject[4];
		gameCon.pet_Sprite_Icon = new Sprite[4];
		for (int i = 0; i < 4; i++) {
			// Pets are numbered 1 to 4, matching the PET_n_LV and PET_n_EXP keys Pet_Controller
			// reads; each gets a SpriteRenderer because its setup sets sortingOrder.
			gameCon.pet_peafabs [i] = new GameObject ("Pet " + (i + 1));
			gameCon.pet_peafabs [i].AddComponent<Pet_Controller> ().pet_Number = i + 1;
			gameCon.pet_peafabs [i].AddComponent<SpriteRenderer> ();
			gameCon.pet_Sprite_Icon [i] = new Sprite ();
		}
		// Health then experience per slot: indices 0 and 1 serve slot 1, indices 2 and 3 slot 2.
		gameCon.add_pet_Slider = new Slider[] { Add<Slider> ("Pet 1 Health"), Add<Slider> ("Pet 1 Exp"), Add<Slider> ("Pet 2 Health"), Add<Slider> ("Pet 2 Exp") };
		gameCon.add_pet_Level_Text = new Text[] { Add<Text> ("Pet 1 Level"), Add<Text> ("Pet 2 Level") };
		gameCon.add_Pet_Image = new Image[] { Add<Image> ("Pet 1 Icon"), Add<Image> ("Pet 2 Icon") };
		gameCon.pet_Object_UI = new GameObject[] { new GameObject ("Pet 1 UI"), new GameObject ("Pet 2 UI") };
		gameCon.pet_Object_UI [0].SetActive (false);
		gameCon.pet_Object_UI [1].SetActive (false);

		// Instantiate names copies Coin(Clone) and Gem(Clone), the names the tests search for.
		gameCon.gold_Coin_Peafabs = new GameObject ("Coin");
		gameCon.gem_Peafabs = new GameObject ("Gem");
		return gameCon;
	}

	static T Add<T>(string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	static T Add_Off<T>(string name) where T : Behaviour, new() {
		T component = Add<T> (name);
		component.enabled = false;
		return component;
	}

	static GameObject Add_Enemy<T>(string name) where T : EnemyController, new() {
		GameObject enemy = new GameObject (name);
		enemy.AddComponent<T> ();
		enemy.AddComponent<Check_Gun_Sword_Enemy> ();
		enemy.AddComponent<SpriteRenderer> ();
		return enemy;
	}
}
