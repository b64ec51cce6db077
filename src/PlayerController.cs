/*
 * Holds the player's level and experience, loaded in Awake from PLAYER_LV and PLAYER_EXP along
 * with the two static luck levels. Add_Exp_Player raises them in memory only; Add_Slider_Win_Game
 * shows them and saves them. Example: at level 0 the tenth point meets (0 + 1) * 10, giving level
 * 1 with exp 0, shown as LV 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour {

	//coin and gem luck levels
	public static int passive_Skill_5;
	public static int passive_Skill_6;

	public Slider exp_Slider;
	public Text level_Text;

	private int level_Player;
	private int exp_Player;

	void Awake(){
		passive_Skill_5 = PlayerPrefs.GetInt ("PASSIVE_SKILL_5");
		passive_Skill_6 = PlayerPrefs.GetInt ("PASSIVE_SKILL_6");
		level_Player = PlayerPrefs.GetInt ("PLAYER_LV");
		exp_Player = PlayerPrefs.GetInt ("PLAYER_EXP");
	}

	public void Add_Exp_Player(){
		Add_Exp (ref level_Player, ref exp_Player);
	}

	public void Add_Slider_Win_Game(){
		Show_Exp (exp_Slider, level_Text, level_Player, exp_Player);

		PlayerPrefs.SetInt ("PLAYER_LV", level_Player);
		PlayerPrefs.SetInt ("PLAYER_EXP", exp_Player);
	}

	//the player's rule, which the pets follow too: one point, and a level at (level + 1) * 10
	public static void Add_Exp(ref int level, ref int exp){
		exp++;
		if (exp >= (level + 1) * 10) {
			level++;
			exp = 0;
		}
	}

	public static void Show_Exp(Slider exp_Slider, Text level_Text, int level, int exp){
		exp_Slider.maxValue = (level + 1) * 10;
		exp_Slider.value = exp;
		level_Text.text = "LV " + (level + 1);
	}
}
