/*
 * When the Player enters this trigger, plays the collision and snorting sounds, tags this object
 * Hit, disables its box collider, plays its animation, adds one to the static miss count shown in
 * hurdlesMissed and tells the Player to slow down.
 */
using UnityEngine;
using UnityEngine.UI;

public class HurldeCollision : MonoBehaviour {
	private GameObject hurdleSound;
	private GameObject snortingSound;
	public static int counter = 0;
	public Text hurdlesMissed;
	
	void Awake(){
		hurdleSound = GameObject.Find ("HurdleCollide");
		snortingSound = GameObject.Find ("Snorting");		
	}
	
	void OnTriggerEnter(Collider other){
		if(other.transform.tag.Equals("Player")) {			
			Music.playSound(hurdleSound);
			Music.playSound(snortingSound);
			gameObject.collider.tag = "Hit";
			gameObject.GetComponent<BoxCollider>().enabled = false;
			print ("player colliding");
			gameObject.animation.Play();
			counter = counter +1;
			hurdlesMissed.text = counter.ToString();
			// SendMessage runs reduceHorseSpeedOnHurldeCollision on every script on the Player's
			// object and logs an error if none defines it.
			other.SendMessage("reduceHorseSpeedOnHurldeCollision");
		}
	}
}
