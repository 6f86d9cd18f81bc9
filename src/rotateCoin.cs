/*
 * Handles a coin pickup. The coin spins every frame. On its first trigger contact with a
 * Player-tagged collider, it adds one to the race's coin count in PlayerPrefs and stores count
 * times a per-track rate as TotalCalculation. It then updates the HUD, spawns an effect, removes
 * its collider, plays its animation and destroys itself once that animation has finished.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class rotateCoin : MonoBehaviour 
{

	private GameObject pivot;
	bool lerping;
	/// <summary>
	/// Guards against counting the same coin twice before its collider is gone.
	/// </summary>
	bool onetime;
	private GameObject particle;
	private GameObject targetCoinPosition;
	private GameObject coinSound;

	private GameObject coinsCount;
	private int counter ;

	private int calculation;

	// Use this for initialization
	void Start () 
	{
		lerping = false;
		onetime = false;
		targetCoinPosition = GameObject.Find ("coinTarget");
		pivot = GameObject.Find ("ParticlePivot");
		coinSound = GameObject.Find ("CoinSelect");
		coinsCount = GameObject.Find ("CoinsCount");
		
		counter = PlayerPrefs.GetInt("CoinsCount",0);
	
	}

	IEnumerator destroyCoin()
	{

		// Waits the animation's length so the pickup animation finishes before the object is
		// removed.
		yield return new WaitForSeconds (animation ["CoinAnimation"].length);
		Destroy (this.gameObject);
		lerping = false;
		print ("onetime");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag.Equals ("Player")&&!onetime) {
			particle = (GameObject)Instantiate (Resources.Load ("ComboRipEffect"), new Vector3 (this.pivot.transform.position.x, this.pivot.transform.position.y-2f, this.pivot.transform.position.z), this.pivot.transform.rotation);
			particle.transform.parent = pivot.transform;
			onetime = true;
			// Re-read from PlayerPrefs because each coin has its own counter field; the shared
			// race total lives only in the preference.
			counter=PlayerPrefs.GetInt("CoinsCount",0);
			counter++;
			PlayerPrefs.SetInt("CoinsCount",counter);
						
						
						// Rate per coin depends on the track saved by trackClicked. Example: the
						// 7th coin on scene3 stores 700. An unknown scene leaves TotalCalculation
						// unchanged.
						switch (PlayerPrefs.GetString("Scene")) {
						case "GamePlay":
							
							calculation =counter*40;
							PlayerPrefs.SetInt("TotalCalculation", calculation);
							break;
						case "scene2":
							
							calculation =counter*80;
							PlayerPrefs.SetInt("TotalCalculation", calculation);
							break;
						case "scene3":
							
							calculation =counter*100;
							PlayerPrefs.SetInt("TotalCalculation", calculation);
							break;
						case "scene4":
							
							calculation =counter*120;
							PlayerPrefs.SetInt("TotalCalculation", calculation);
							break;
						case "scene5":
							
							calculation =counter*150;
							PlayerPrefs.SetInt("TotalCalculation", calculation);
							break;
						default:
							break;
						}
			coinsCount.GetComponent<Text>().text = counter.ToString();
			Music.playSound(coinSound);
			// Removing the collider stops further triggers during the animation.
			Destroy (this.gameObject.collider);
			this.gameObject.animation.Play ();
			StartCoroutine (destroyCoin ());

		}
		

	}

	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(new Vector3(0, 200 * Time.deltaTime, 0));
	}


}
