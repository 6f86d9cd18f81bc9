using UnityEngine;

public class HudRotateCoin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about Y at 300 degrees per second; scaling by deltaTime keeps the speed the same
		// at any frame rate.
		transform.Rotate(new Vector3 (0, -300 * Time.deltaTime, 0));
	}
}
