// Stands in for the interstitial ad service: it shows nothing and counts what is asked of it.
using UnityEngine;

public class Show_Inter_Ads : MonoBehaviour {

	public int number_Ads_Asked;
	public int number_Ads_Released;

	public void ShowInterstitial(){
		number_Ads_Asked++;
	}

	public void DesTroy_In_Ads(){
		number_Ads_Released++;
	}
}
