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
		exp_Player++;
		if (exp_Player >= (level_Player + 1) * 10) {
			level_Player++;
			exp_Player = 0;
		}
	}

	public void Add_Slider_Win_Game(){
		exp_Slider.maxValue = (level_Player + 1) * 10;
		exp_Slider.value = exp_Player;
		level_Text.text = "LV " + (level_Player + 1);

		PlayerPrefs.SetInt ("PLAYER_LV", level_Player);
		PlayerPrefs.SetInt ("PLAYER_EXP", exp_Player);
	}
}
