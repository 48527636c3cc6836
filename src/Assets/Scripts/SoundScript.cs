/*
 * Plays background music from Start. Other scripts set the static flags, which make it play the
 * coin clip once or mute this object's AudioSource.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour {
	public AudioClip CoinCollectClip;
	public AudioClip BG_Music;
	public static bool Coin_Sound_Play;
	public static bool BG_Music_Play;
	public static bool PauseGameSounds;

	// Use this for initialization
	void Start () {
		PauseGameSounds = false;
		Coin_Sound_Play = false;
	
		audio.clip = BG_Music;
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
		if(!MainMenu.SoundButtonClicked)
		{
			// While MainMenu.SoundButtonClicked is set, a coin request is not cleared and plays
			// later.
			if(Coin_Sound_Play){
				audio.PlayOneShot(CoinCollectClip);
				Coin_Sound_Play = false;
			}
		}
		if(PauseGameSounds){
			audio.mute = true;
		}
		if(!PauseGameSounds){
			audio.mute = false;
		}
	}
}
