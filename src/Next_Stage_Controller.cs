/*
 * Runs a level's stage sequence: Start labels STAGE 1 and clears isLost_Win; Set_Next_Stage(state)
 * below number_Stage shows STAGE state+1 and resets the pets, the spawner and the wave flag,
 * otherwise it marks the win and calls Add_Void_Win then CheckWin.
 */
using UnityEngine;

public class Next_Stage_Controller : MonoBehaviour {

	public Enemy_Spawm_Controller enemy_Spawm;
	//stages in a level
	public int number_Stage;

	private GameController gameCon;

	void Start(){
		gameCon = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ();
		gameCon.stage_Text.text = "STAGE 1";
		gameCon.isLost_Win = false;
	}

	public void Set_Next_Stage(int state){
		if (state < number_Stage) {
			gameCon.stage_Text.text = "STAGE " + (state + 1);
			gameCon.Set_pet_Next_Stage ();
			enemy_Spawm.Set_Resert_Enemy_Spawm ();
			gameCon.is_Compalete_Spawm_Enemy = false;
			return;
		}

		gameCon.isLost_Win = true;
		gameCon.is_Wait_To_win_Game = true;
		gameCon.Add_Void_Win ();
		gameCon.CheckWin ();
	}
}
