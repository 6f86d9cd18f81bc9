/*
 * Static audio helpers that play or pause sounds only while the stored "music" preference is
 * false. disableAllSounds pauses every AudioSource and records the ones that were playing;
 * enableAllSounds plays only those recorded sources again.
 */
using UnityEngine;
using System.Collections.Generic;

public class Music : MonoBehaviour {
	// The sources that disableAllSounds paused; only these play again.
	private static List<AudioSource> pausedSounds = new List<AudioSource>();

	public static void playBackgroundMusic(GameObject music){
		if(!PlayerPrefsX.GetBool ("music")){
			music.audio.Play();
		}
	}

	public static void playButtonSound(GameObject btnClick){
		if(!PlayerPrefsX.GetBool ("music")){
			btnClick.audio.Play();
		}
	}

	public static void playSound(GameObject sound){
		if(!PlayerPrefsX.GetBool ("music")){
			sound.audio.Play();
		}
	}

	public static void disableAllSounds(){
		if (!PlayerPrefsX.GetBool ("music")) {
			AudioSource[] sounds = FindObjectsOfType<AudioSource> ();
			for (int i = 0; i < sounds.Length; i++) {
				if(sounds[i].isPlaying)
					pausedSounds.Add(sounds[i]);
				// Every source is paused whether playing or not, but only the playing ones are
				// recorded.
				sounds[i].Pause();
			}
		}
	}

	public static void enableAllSounds(){
		if (!PlayerPrefsX.GetBool ("music")) {
			AudioSource[] sounds = FindObjectsOfType<AudioSource> ();
			for (int i = 0; i < sounds.Length; i++) {
				if(pausedSounds.Contains(sounds[i]))
					sounds[i].Play();
			}
			// A second enableAllSounds call plays nothing until disableAllSounds records sources
			// again.
			pausedSounds.Clear();
		}
	}
}
