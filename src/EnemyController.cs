/*
 * Add_Begin_Enemy plays the summon sound through the tagged GameController, then picks a target;
 * Add_Color_Start_Game sets the sprite's draw order.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public void Add_Begin_Enemy(){
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().Add_Summon_Enemy_Sound ();
		GetComponent<Check_Gun_Sword_Enemy> ().Add_Enemy_Check_Death_Pet ();
	}

	public void Add_Color_Start_Game(int layer){
		GetComponent<SpriteRenderer> ().sortingOrder = layer;
	}
}
