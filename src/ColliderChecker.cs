/*
 * Makes any Opponent-tagged object entering this trigger jump, then gallop once the jump ends.
 */
using UnityEngine;

public class ColliderChecker : MonoBehaviour {
	void OnTriggerEnter(Collider other){
		if(other.transform.tag.Equals("Opponent")) {			
			other.gameObject.animation.CrossFade("Jump");
			other.gameObject.animation.PlayQueued("Gallop");
		}	
	}
}
