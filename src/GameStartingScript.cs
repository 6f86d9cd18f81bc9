/*
 * On start, finds the main camera, GameStart and Player objects, turns off camera following, hides
 * GameStart and sends Player SetClassEnable; enableSmoothFollowAndStartGame reverses all three.
 */
using UnityEngine;

public class GameStartingScript : MonoBehaviour {

	private GameObject mainCamera, gameStart, player;

	void Start () {
		mainCamera = GameObject.Find("Main Camera");
		gameStart = GameObject.Find("GameStart");
		player = GameObject.Find("Player");
		mainCamera.GetComponent<SmoothFollowCSharp>().enabled = false;
		gameStart.SetActive(false); 
		player.SendMessage("SetClassEnable");
	}

	void Update () {
	}

	public void enableSmoothFollowAndStartGame() {
		mainCamera.GetComponent<SmoothFollowCSharp>().enabled = true;
		gameStart.SetActive(true);
		player.SendMessage("SetClassDisable");
	}
}
