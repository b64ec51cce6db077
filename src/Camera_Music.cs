/*
 * Restores a saved mute flag on start and flips it on each OnMusic call, keeping the mixer
 * snapshot, button sprite and "MUTE" preference in step.
 */
using UnityEngine;
public class Camera_Music : MonoBehaviour {
	public UnityEngine.Audio.AudioMixerSnapshot nomar;
	public UnityEngine.Audio.AudioMixerSnapshot Mute;
	private int isMute;
	public Sprite spriteNomar;
	public Sprite spriteMute;
	public UnityEngine.UI.Image musicImage;

	void Start () {
		// A missing key reads as 0, so audio starts unmuted; values other than 0 or 1 match no
		// branch.
		isMute = PlayerPrefs.GetInt ("MUTE");
		if(isMute == 0){
			musicImage.sprite = spriteNomar;
			nomar.TransitionTo(.01f);

		}
		if(isMute == 1){
			musicImage.sprite =  spriteMute;
			Mute.TransitionTo (.01f);

		}
	}

	public void OnMusic(){
		if (isMute == 0) {
			Mute.TransitionTo (.01f);
			musicImage.sprite = spriteMute;
			isMute = 1;
			PlayerPrefs.SetInt ("MUTE", isMute);
			PlayerPrefs.Save ();
			// Returning keeps the next check from undoing this flip.
			return;
		}
		if (isMute == 1) {
			nomar.TransitionTo (.01f);
			musicImage.sprite = spriteNomar;
			isMute = 0;
			PlayerPrefs.SetInt ("MUTE", isMute);
			PlayerPrefs.Save ();
			return;
		}

	}
}
