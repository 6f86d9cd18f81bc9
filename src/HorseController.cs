using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Player's script: receives what the race sends to "Player" (intro, start, music flag, hurdle
/// hits, final screen) and gallops the horse forward once the race starts.
/// </summary>
public class HorseController : MonoBehaviour {

	public float speed = 20;
	// The idle class on the horse's model, which runs through the intro.
	public HorseAnimations idleClass;
	public GameObject finalScreen;
	public Text finalPosition, finalCoins, finalObstacles;

	private float topSpeed;
	private bool running;

	void SetClassEnable() {
		idleClass.enabled = true;
	}

	void SetClassDisable() {
		idleClass.enabled = false;
		idleClass.StopAllCoroutines();
	}

	void startGame() {
		topSpeed = speed;
		running = true;
	}

	// A true "music" flag means muted, so the gallop sound plays only while it is false.
	void setBoolean(bool music) {
		if(!music)
			audio.Play();
	}

	void reduceHorseSpeedOnHurldeCollision() {
		speed = topSpeed/2;
	}

	void setFinalPosition(int position) {
		finalPosition.text = position.ToString();
	}

	// The race's score is added to the balance.
	void setFinalCoins() {
		int coins = PlayerPrefs.GetInt("TotalCalculation");
		finalCoins.text = coins.ToString();
		PlayerPrefs.SetInt("MyTotalCoins", PlayerPrefs.GetInt("MyTotalCoins") + coins);
	}

	void setFinalObstacles(int crossed) {
		finalObstacles.text = crossed.ToString();
	}

	// Finishing scene2, scene3 or scene4 unlocks the track after it.
	void showFinalScreen() {
		running = false;
		audio.Pause();
		finalScreen.SetActive(true);
		switch(PlayerPrefs.GetString("Scene")) {
		case "scene2":
			PlayerPrefs.SetInt("Scene3Unlocked",1);
			break;
		case "scene3":
			PlayerPrefs.SetInt("Scene4Unlocked",1);
			break;
		case "scene4":
			PlayerPrefs.SetInt("Scene5Unlocked",1);
			break;
		}
	}

	void Update() {
		if(!running)
			return;
		// After a hurdle hit the horse regains full speed within two seconds.
		if(speed < topSpeed)
			speed = System.Math.Min(topSpeed, speed + topSpeed/4*Time.deltaTime);
		transform.position = transform.position + transform.forward*speed*Time.deltaTime;
	}
}
