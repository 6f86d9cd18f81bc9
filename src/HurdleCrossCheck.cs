/*
 * Counts Player passes through this trigger, unless the sibling Stick is tagged Hit, and shows the
 * shared static count.
 */
using UnityEngine;
using UnityEngine.UI;

public class HurdleCrossCheck : MonoBehaviour {
	public static int counter = 0;
	public Text hurdlesCrossed;
	void OnTriggerEnter(Collider other){

		if(other.transform.tag.Equals("Player") && transform.parent.FindChild("Stick").tag != "Hit"){
			counter = counter+1;
			hurdlesCrossed.text = counter.ToString();
		}
	}
}
