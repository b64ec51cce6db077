/*
 * xUnit cases that rebuild the example's scene, seed PlayerPrefs with menu choices, then either
 * step 0.1 s frames or call GameController's methods directly, asserting on scene objects, UI
 * texts and saved keys. Load_Game resets the saved settings and the static boss flag before
 * Build_Scene clears and rebuilds the object list, so each case starts from its own prefs.
 * Run_Seconds and Run_Wave move time forward; Kill_All stands in for combat through
 * Program.Kill_Enemy.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

//the engine's state is static
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Game_Tests {

	//the scene as the example builds it, with the menus' choices saved
	static GameController Load_Game(params (string key, int value)[] prefs){
		// Cleared first, because saved totals from an earlier case would otherwise add into sums
		// such as TOTAL_GOLD 60 below.
		PlayerPrefs.DeleteAll ();
		Boss_Chanller_Controller.is_Boss_Or_Monter_Level = false;
		foreach (var pref in prefs) {
			PlayerPrefs.SetInt (pref.key, pref.value);
		}
		GameController gameCon = Program.Build_Scene ();
		PlayerLoop.Load ();
		return gameCon;
	}

	static void Run_Seconds(float seconds){
		// Rounding makes 9.9 seconds exactly 99 frames whatever the float product 9.9 * 10 comes
		// to.
		for (int frame = 0; frame < System.Math.Round (seconds * 10); frame++) {
			PlayerLoop.Frame (0.1f);
		}
	}

	static void Run_Wave(GameController gameCon){
		// Capped at 1000 frames (100 s) so a wave that never completes still ends the loop; the
		// asserts that follow then fail instead.
		for (int frame = 0; frame < 1000 && !gameCon.is_Compalete_Spawm_Enemy; frame++) {
			PlayerLoop.Frame (0.1f);
		}
	}

	static void Kill_All(GameController gameCon){
		foreach (GameObject enemy in gameCon.enemy_Live.ToArray ()) {
			Program.Kill_Enemy (gameCon, enemy);
		}
	}

	[Fact]
	public void The_Start_Brings_An_Enemy_After_Ten_Seconds(){
		GameController gameCon = Load_Game (("LEVEL_CHOSE", 0), ("SLOT_1_Pet_CHOSE", 1));
		// With the wave case below, the first spawn falls between 11.9 s and 12.1 s; this one
		// checks none by 9.9 s and exactly one by 13 s.
		Run_Seconds (9.9f);
		Assert.Empty (gameCon.enemy_Live);
		Run_Seconds (3.1f);
		GameObject enemy = Assert.Single (gameCon.enemy_Live);
		Assert.Equal (-3.35f, enemy.transform.position.y);
		Assert.InRange (enemy.transform.position.x, 14, 99);
	}

	[Fact]
	public void The_Music_Button_Mutes_And_Unmutes(){
		Load_Game ();
		Camera_Music music = Camera.main.GetComponent<Camera_Music> ();
		// snapshot_In_Force is a static that Load_Game never resets, so this checks that loading
		// itself applies the normal snapshot.
		Assert.Same (music.nomar, AudioMixerSnapshot.snapshot_In_Force);
		Assert.Same (music.spriteNomar, music.musicImage.sprite);

		music.OnMusic ();
		Assert.Same (music.Mute, AudioMixerSnapshot.snapshot_In_Force);
		Assert.Same (music.spriteMute, music.musicImage.sprite);
		Assert.Equal (1, PlayerPrefs.GetInt ("MUTE"));

		music.OnMusic ();
		Assert.Same (music.nomar, AudioMixerSnapshot.snapshot_In_Force);
		Assert.Equal (0, PlayerPrefs.GetInt ("MUTE"));

		Load_Game (("MUTE", 1));
		music = Camera.main.GetComponent<Camera_Music> ();
		Assert.Same (music.Mute, AudioMixerSnapshot.snapshot_In_Force);
		Assert.Same (music.spriteMute, music.musicImage.sprite);
	}

	[Fact]
	public void The_Pet_Slots_Make_The_Team(){
		// With no slot set only the player is a target; a pet in slot 2 alone adds none, and slots
		// 1 and 2 give three targets.
		Assert.Single (Load_Game ().set_Target_Object);
		Assert.Single (Load_Game (("SLOT_2_Pet_CHOSE", 1)).set_Target_Object);
		Assert.Equal (3, Load_Game (("SLOT_1_Pet_CHOSE", 1), ("SLOT_2_Pet_CHOSE", 3)).set_Target_Object.Length);

		GameController gameCon = Load_Game (("SLOT_1_Pet_CHOSE", 2));
		Assert.Equal (2, gameCon.set_Target_Object.Length);
		GameObject pet = gameCon.set_Target_Object [1];
		// The slot's saved value is the pet's number; the pet stands 2 right of the player and its
		// icon is pet_Sprite_Icon[value - 1].
		Assert.Equal (2, pet.GetComponent<Pet_Controller> ().pet_Number);
		Assert.Equal (gameCon.set_Target_Object [0].transform.position.x + 2f, pet.transform.position.x);
		Assert.Same (gameCon.pet_Sprite_Icon [1], gameCon.add_Pet_Image [0].sprite);
		Assert.True (gameCon.pet_Object_UI [0].activeSelf);
	}

	[Fact]
	public void A_Wave_Spawns_Melee_And_Gun_Enemies_Until_Its_Quota(){
		GameController gameCon = Load_Game (("SLOT_1_Pet_CHOSE", 1));
		// Timeline: none at 11.9 s, one at 12.1 s, two at 14.1 s, and by 15.1 s the third is a gun
		// enemy.
		Run_Seconds (11.9f);
		Assert.Empty (gameCon.enemy_Live);
		Run_Seconds (0.2f);
		Assert.Single (gameCon.enemy_Live);
		Run_Seconds (2f);
		Assert.Equal (2, gameCon.enemy_Live.Count);
		Run_Seconds (1f);
		Assert.NotNull (gameCon.enemy_Live [2].GetComponent<Gun_Enemy_Controller> ());

		Run_Wave (gameCon);
		Assert.True (gameCon.is_Compalete_Spawm_Enemy);
		// The wave stops at 5 spawned, all still live since nothing is killed, each placed and
		// given a target.
		Assert.Equal (5, gameCon.number_Compalete_Enemy_Spawm);
		Assert.Equal (5, gameCon.enemy_Live.Count);
		foreach (GameObject enemy in gameCon.enemy_Live) {
			Assert.True (enemy.activeSelf);
			Assert.Equal (-3.35f, enemy.transform.position.y);
			Assert.InRange (enemy.transform.position.x, 14, 99);
			Assert.NotNull (enemy.GetComponent<Check_Gun_Sword_Enemy> ().target_Object);
		}
		Assert.Equal (5, gameCon.enemy_Live.Select (enemy => enemy.GetComponent<SpriteRenderer> ().sortingOrder).Distinct ().Count ());
		Run_Seconds (20f);
		Assert.Equal (5, gameCon.enemy_Live.Count);
	}

	[Fact]
	public void Ending_Each_Wave_Moves_The_Stage_Up_To_The_Win(){
		GameController gameCon = Load_Game (("SLOT_1_Pet_CHOSE", 1));
		GameObject pet = gameCon.set_Target_Object [1];
		Run_Wave (gameCon);
		// Moves the pet away so the next check shows a stage change puts it back 2 right of the
		// player.
		pet.transform.position = new Vector3 (30f, -2.9f, 0f);
		Kill_All (gameCon);
		Assert.Equal ("STAGE 2", gameCon.stage_Text.text);
		Assert.Equal (gameCon.set_Target_Object [0].transform.position.x + 2f, pet.transform.position.x);

		Run_Seconds (9.9f);
		Assert.Empty (gameCon.enemy_Live);
		Run_Wave (gameCon);
		Assert.Equal (5, gameCon.enemy_Live.Count);
		Kill_All (gameCon);
		Assert.Equal ("STAGE 3", gameCon.stage_Text.text);
		Assert.False (gameCon.levelCompoleteCanvas.enabled);

		Run_Wave (gameCon);
		Kill_All (gameCon);
		Assert.True (gameCon.levelCompoleteCanvas.enabled);
		Assert.Same (gameCon.clip_Audi [0], gameCon.GetComponent<AudioSource> ().clip);
		// LEVELS goes from 0 to 1 for level 0; MONTER_KILLED is 15, three stages of 5 kills.
		Assert.Equal (1, PlayerPrefs.GetInt ("LEVELS"));
		Assert.Equal (15, PlayerPrefs.GetInt ("MONTER_KILLED"));
	}

	/// <summary>
	/// Exact x comparison works because each call below uses its own x, so a clone there came from
	/// that call.
	/// </summary>
	static bool Is_Loot_At(string name, float x){
		return PlayerLoop.scene.Any (loot => loot.name == name && loot.transform.position.x == x);
	}

	[Fact]
	public void Kills_Drop_Coins_And_Gems_From_Their_Pools(){
		GameController gameCon = Load_Game (("PASSIVE_SKILL_5", 10), ("PASSIVE_SKILL_6", 10));
		int coins = 0;
		for (int kill = 1; kill <= 1000; kill++) {
			gameCon.Spawn_Gold_Coin (new Vector3 (1000 + kill, -3f, 0f));
			if (Is_Loot_At ("Coin(Clone)", 1000 + kill)) {
				coins++;
			}
		}
		//luck 10 drops a coin on one kill in 3, no luck on one in 8
		Assert.InRange (coins, 230, 450);
		//the pool's 10 coins have all been moved, the oldest first
		GameObject[] coin_Pool = PlayerLoop.scene.Where (loot => loot.name == "Coin(Clone)").ToArray ();
		// Exactly 10 clones after 1000 drop calls shows coins come from a fixed pool rather than
		// one per drop.
		Assert.Equal (10, coin_Pool.Length);
		Assert.All (coin_Pool, coin => Assert.True (coin.transform.position.x > 1000));

		// Tries one x up to 1000 times, so the check only needs a gem to drop at some point.
		for (int kill = 0; kill < 1000 && !Is_Loot_At ("Gem(Clone)", 7); kill++) {
			gameCon.Spawn_Gem (new Vector3 (7f, -3f, 0f));
		}
		Assert.True (Is_Loot_At ("Gem(Clone)", 7));
	}

	[Fact]
	public void Pick_Ups_Add_Their_Worth_Even_When_The_Sound_Is_Skipped(){
		GameController gameCon = Load_Game (("LEVEL_CHOSE", 2));
		gameCon.Add_Coin ();
		gameCon.Add_Coin ();
		gameCon.Add_Gem ();
		// Two coins at level 2 make 24; with 13 for one coin at level 3 and 10 at level 0 in other
		// cases, a coin is worth 10 plus the chosen level.
		Assert.Equal (24, gameCon.currentGold);
		Assert.Equal (1, gameCon.current_Gem);
	}

	[Fact]
	public void Ten_Kills_Raise_The_Player_And_The_Pet_A_Level(){
		GameController gameCon = Load_Game (("SLOT_1_Pet_CHOSE", 3));
		for (int kill = 0; kill < 10; kill++) {
			// The tenth point meets (0 + 1) * 10, so player and pet each reach level 1, shown as
			// LV 2.
			gameCon.Add_Exp_Player_Pet ();
		}
		Assert.Equal ("LV 2", gameCon.add_pet_Level_Text [0].text);
		gameCon.CheckWin ();
		Assert.Equal (1, PlayerPrefs.GetInt ("PLAYER_LV"));
		Assert.Equal (1, PlayerPrefs.GetInt ("PET_3_LV"));
		Assert.Equal ("LV 2", GameObject.FindGameObjectWithTag ("Player").GetComponent<PlayerController> ().level_Text.text);
	}

	[Fact]
	public void A_Win_Saves_Progress_And_The_Bonus(){
		GameController gameCon = Load_Game (("LEVEL_CHOSE", 3), ("LEVELS", 3));
		gameCon.Add_Coin ();
		gameCon.CheckWin ();
		// Winning level 3 with LEVELS 3 raises LEVELS to 4; gold is the 13 picked up plus a 4 *
		// 130 bonus.
		Assert.Equal (4, PlayerPrefs.GetInt ("LEVELS"));
		Assert.Equal (13 + 4 * 130, PlayerPrefs.GetInt ("TOTAL_GOLD"));
		Assert.Equal (2, PlayerPrefs.GetInt ("TOTAL_GEM"));
		Assert.Equal ("+13", gameCon.earnGold [1].text);
		Assert.Equal ("+520", gameCon.bouns_gold_Text [1].text);
		Assert.Equal ("+2", gameCon.bouns_Gem_Text [1].text);

		// Replaying the lower level 1 leaves LEVELS at 3 and saves 110 gold with nothing picked
		// up.
		Load_Game (("LEVEL_CHOSE", 1), ("LEVELS", 3)).CheckWin ();
		Assert.Equal (3, PlayerPrefs.GetInt ("LEVELS"));
		Assert.Equal (110, PlayerPrefs.GetInt ("TOTAL_GOLD"));

		gameCon = Load_Game (("BOSS_LV", 2));
		Boss_Chanller_Controller.is_Boss_Or_Monter_Level = true;
		gameCon.CheckWin ();
		Assert.Equal (3, PlayerPrefs.GetInt ("BOSS_LV"));
	}

	[Fact]
	public void A_Loss_Saves_What_Was_Picked_Up_And_Shows_An_Ad(){
		GameController gameCon = Load_Game (("TOTAL_GOLD", 50), ("MONTER_KILLED", 7), ("BOSS_LV", 4));
		Boss_Chanller_Controller.is_Boss_Or_Monter_Level = true;
		Show_Inter_Ads ads = gameCon.GetComponent<Show_Inter_Ads> ();
		gameCon.OnDesTroy_Ads ();
		Assert.Equal (0, ads.number_Ads_Released);

		gameCon.Add_Coin ();
		gameCon.Add_Gem ();
		// The only kill-side call here, so it alone takes MONTER_KILLED from 7 to 8.
		gameCon.Add_Death_Sound (new GameObject ("Enemy"));
		gameCon.CheckLost ();
		Assert.True (gameCon.gameoverCanvas.enabled);
		// A loss keeps what was picked up, 50 + 10 gold and 1 gem, with no bonus, and drops
		// BOSS_LV from 4 to 1.
		Assert.Equal (60, PlayerPrefs.GetInt ("TOTAL_GOLD"));
		Assert.Equal (1, PlayerPrefs.GetInt ("TOTAL_GEM"));
		Assert.Equal ("+0", gameCon.bouns_gold_Text [0].text);
		Assert.Equal ("+0", gameCon.bouns_Gem_Text [0].text);
		Assert.Equal (8, PlayerPrefs.GetInt ("MONTER_KILLED"));
		Assert.Equal (1, PlayerPrefs.GetInt ("BOSS_LV"));
		Assert.Equal (1, ads.number_Ads_Asked);

		gameCon.OnDesTroy_Ads ();
		Assert.Equal (1, ads.number_Ads_Released);
	}

	[Fact]
	public void Pause_Stops_Time_Only_While_The_Game_Runs(){
		GameController gameCon = Load_Game ();
		gameCon.isLost_Win = true;
		gameCon.PauseGame ();
		Assert.Equal (1f, Time.timeScale);
		gameCon.isLost_Win = false;
		gameCon.is_Wait_To_win_Game = true;
		gameCon.PauseGame ();
		Assert.False (gameCon.pauseConvas.enabled);

		gameCon.is_Wait_To_win_Game = false;
		gameCon.PauseGame ();
		Assert.Equal (0f, Time.timeScale);
		Assert.False (gameCon.uiCanvas.enabled);
		Assert.True (gameCon.pauseConvas.enabled);
		// Time.timeScale is static and Load_Game leaves it alone, so resuming keeps later cases
		// from running with zero deltaTime.
		gameCon.ResumeGame ();
		Assert.Equal (1f, Time.timeScale);
		Assert.True (gameCon.uiCanvas.enabled);
		Assert.False (gameCon.pauseConvas.enabled);
	}

	[Fact]
	public void A_Dead_Pet_Loses_The_Enemies_And_Is_Parked(){
		GameController gameCon = Load_Game (("SLOT_1_Pet_CHOSE", 1));
		GameObject pet = gameCon.set_Target_Object [1];
		Run_Wave (gameCon);
		Check_Gun_Sword_Enemy enemy = gameCon.enemy_Live [0].GetComponent<Check_Gun_Sword_Enemy> ();
		// Targets go by nearest x; the pet stands 2 right of the player and enemies spawn at x 14
		// or more, so the pet is chosen.
		Assert.Same (pet, enemy.target_Object);

		pet.GetComponent<Pet_Controller> ().current_Health_Pet = 0;
		gameCon.Check_Death_Pet ();
		Assert.Same (gameCon.set_Target_Object [0], enemy.target_Object);
		Kill_All (gameCon);
		// Ending the wave parks the dead pet at x 500 rather than beside the player.
		Assert.Equal (500f, pet.transform.position.x);
	}

	[Fact]
	public void The_Level_Chooses_The_Map(){
		GameController gameCon = Load_Game ();
		Assert.Same (gameCon.map_1_Sprites, gameCon.map_1_Sprite_Render.sprite);
		Assert.False (gameCon.map_GameObject [0].activeSelf);

		gameCon = Load_Game (("LEVEL_CHOSE", 5));
		for (int i = 0; i < gameCon.map_GameObject.Length; i++) {
			Assert.True (gameCon.map_GameObject [i].activeSelf);
			Assert.Same (gameCon.map_2_Sprites [i], gameCon.map_Sprite_Render [i].sprite);
		}
	}
}
