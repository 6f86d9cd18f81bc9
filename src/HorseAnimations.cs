/*
 * Plays looping idle animations with matching sound clips on a horse, picking one of three
 * sequences from the object's tag. Each coroutine waits for the length of one animation clip,
 * cross-fades to the next, plays a clip only when the "music" preference is false, and at the end
 * starts itself again so the cycle repeats.
 */
using UnityEngine;
using System.Collections;

public class HorseAnimations : MonoBehaviour {
	
	public AudioClip snort, breath, rub;
	
	void Awake () {
		if (!PlayerPrefsX.GetBool("music")) {
			audio.clip = breath;
			audio.Play();
		}
	}
	
	// Use this for initialization
	void Start () {
		// The tag must parse as an integer or int.Parse throws; tags 1 and 4 share the second
		// sequence, 2 uses the third, and 3 or any other number uses the first.
		int horseNum = int.Parse(gameObject.tag);
		switch(horseNum) {
		case 1: {
			StartCoroutine(animationstartsecond());
			break; }
		case 2: {
			StartCoroutine(animationstartthird());
			break; }
		case 3: {
			StartCoroutine(animationstart());
			break; }
		case 4: {
			StartCoroutine(animationstartsecond());
			break; }
		default: {
			StartCoroutine(animationstart());
			break; }
		}
	}
	
	IEnumerator animationstart()
	{
		// The preference is read once per cycle, so a change takes effect only at the next repeat.
		bool isMuted = PlayerPrefsX.GetBool("music");
		if (!isMuted) {
			audio.clip = breath;
			audio.Play();
		}
		yield return new WaitForSeconds(animation["Idle03"].length);
		animation.CrossFade("Idle02");
		if (!isMuted) {
			audio.clip = rub;
			audio.Play();
		}
		yield return new WaitForSeconds(animation["Idle02"].length);
		if (!isMuted) {
			audio.clip = snort;
			audio.Play();
		}
		animation.CrossFade("Idlle");
		yield return new WaitForSeconds(animation["Idlle"].length);
		animation.CrossFade("Idle03");
		// Each repeat runs as a fresh coroutine; the current one ends right after this call.
		StartCoroutine(animationstart());
	}
	
	IEnumerator animationstartsecond()
	{
		bool isMuted = PlayerPrefsX.GetBool("music");
		if (!isMuted) {
			audio.clip = snort;
			audio.Play();
		}
		yield return new WaitForSeconds(animation["Idlle"].length);
		if (!isMuted) {
			audio.clip = breath;
			audio.Play();
		}
		animation.CrossFade("Idle01");
		yield return new WaitForSeconds(animation["Idle01"].length);
		if (!isMuted) {
			audio.clip = rub;
			audio.Play();
		}
		animation.CrossFade("Idle02");
		yield return new WaitForSeconds(animation["Idle02"].length);
		animation.CrossFade("Idlle");
		StartCoroutine(animationstartsecond());
	}
	
	IEnumerator animationstartthird()
	{
		bool isMuted = PlayerPrefsX.GetBool("music");
		if (!isMuted) {
			audio.clip = rub;
			audio.Play();
		}
		yield return new WaitForSeconds(animation["Idle02"].length);
		if (!isMuted) {
			audio.clip = breath;
			audio.Play();
		}
		animation.CrossFade("Idle03");
		yield return new WaitForSeconds(animation["Idle03"].length);
		if (!isMuted) {
			audio.clip = snort;
			audio.Play();
		}
		animation.CrossFade("Idlle");
		yield return new WaitForSeconds(animation["Idlle"].length);
		animation.CrossFade("Idle02");
		StartCoroutine(animationstartthird());
	}
}
