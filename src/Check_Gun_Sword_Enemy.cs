using UnityEngine;

public class Check_Gun_Sword_Enemy : MonoBehaviour {

	public GameObject target_Object;

	//the nearest by x that is alive: the player always, a pet while its health is above 0
	public void Add_Enemy_Check_Death_Pet(){
		GameObject[] set_Target_Object = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameController> ().set_Target_Object;

		target_Object = set_Target_Object [0];
		for (int i = 1; i < set_Target_Object.Length; i++) {
			if (set_Target_Object [i].GetComponent<Pet_Controller> ().current_Health_Pet > 0
				&& Mathf.Abs (set_Target_Object [i].transform.position.x - transform.position.x) < Mathf.Abs (target_Object.transform.position.x - transform.position.x)) {
				target_Object = set_Target_Object [i];
			}
		}
	}
}
