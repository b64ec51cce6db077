using UnityEngine;

public class Boss_Chanller_Controller : MonoBehaviour {

	//the challenge screen's choice: true for a boss level
	public static bool is_Boss_Or_Monter_Level;
}
