using UnityEngine;
using System.Collections.Generic;

public class Music : MonoBehaviour {
	// The sources that disableAllSounds paused; only these play again.
	private static List<AudioSource> pausedSounds = new List<AudioSource>();

	public static void playBackgroundMusic(GameObject music){
		// The stored "music" flag is true when muted; every method here acts only while it is
		// false.
		bool isMusicOn = PlayerPrefsX.GetBool ("music");
		if(!isMusicOn){
			music.audio.Play();
		}
	}

	public static void playButtonSound(GameObject btnClick){
		bool isMusicOn = PlayerPrefsX.GetBool ("music");
		if(!isMusicOn){
			btnClick.audio.Play();
		}
	}

	public static void playSound(GameObject sound){
		bool isMusicOn = PlayerPrefsX.GetBool ("music");
		if(!isMusicOn){
			sound.audio.Play();
		}
	}

	public static void disableAllSounds(){
		bool isMusicOn = PlayerPrefsX.GetBool ("music");
		if (!isMusicOn) {
			AudioSource[] sounds = FindObjectsOfType<AudioSource> ();
			for (int i = 0; i < sounds.Length; i++) {
				if(sounds[i].isPlaying)
					pausedSounds.Add(sounds[i]);
				sounds[i].Pause();
			}
		}
	}

	public static void enableAllSounds(){
		bool isMusicOn = PlayerPrefsX.GetBool ("music");
		if (!isMusicOn) {
			AudioSource[] sounds = FindObjectsOfType<AudioSource> ();
			for (int i = 0; i < sounds.Length; i++) {
				if(pausedSounds.Contains(sounds[i]))
					sounds[i].Play();
			}
			pausedSounds.Clear();
		}
	}
}
