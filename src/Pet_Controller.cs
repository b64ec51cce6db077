/*
 * Keeps one pet's health, level and experience and shows them on the sliders and text handed in at
 * setup. Add_Pet_Layer_Start_Game must run first: it stores that UI, loads PET_n_LV and PET_n_EXP
 * for this pet's number and sets health to 100. Add_Exp_Pet then applies the player's experience
 * rule, and Save_Pet_Win_Or_Lost_Game writes level and experience back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pet_Controller : MonoBehaviour {

	//1 to 4, set on each pet prefab
	public int pet_Number;
	public int current_Health_Pet;

	private Slider health_Slider;
	private Slider exp_Slider;
	private Text level_Text;

	private int level_Pet;
	private int exp_Pet;

	public void Add_Pet_Layer_Start_Game(int layer, Slider health, Slider exp, Text level, Image icon){
		GetComponent<SpriteRenderer> ().sortingOrder = layer;

		health_Slider = health;
		exp_Slider = exp;
		level_Text = level;

		level_Pet = PlayerPrefs.GetInt ("PET_" + pet_Number + "_LV");
		exp_Pet = PlayerPrefs.GetInt ("PET_" + pet_Number + "_EXP");

		current_Health_Pet = 100;
		health_Slider.maxValue = 100;
		health_Slider.value = current_Health_Pet;

		PlayerController.Show_Exp (exp_Slider, level_Text, level_Pet, exp_Pet);
	}

	public void Add_Exp_Pet(){
		PlayerController.Add_Exp (ref level_Pet, ref exp_Pet);
		PlayerController.Show_Exp (exp_Slider, level_Text, level_Pet, exp_Pet);
	}

	public void Save_Pet_Win_Or_Lost_Game(){
		PlayerPrefs.SetInt ("PET_" + pet_Number + "_LV", level_Pet);
		PlayerPrefs.SetInt ("PET_" + pet_Number + "_EXP", exp_Pet);
	}
}
