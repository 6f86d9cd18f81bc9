/*
 * Tracks a racer along a waypoint path: each frame it measures distance to the current waypoint,
 * advances once within 10 units, and counts a lap when the index wraps. PlayersPositionHandler
 * reads its lap, waypoint and distance and writes Position back, which is shown here as ordinal
 * text. For the object named Player it also toggles a wrong-way indicator.
 */
using UnityEngine;
using UnityEngine.UI;

public class Positioner : MonoBehaviour {
	public PathManager pathContainer;
	private Transform[] waypoints;
	
	public int currentPoint;
    public int lapNumnber;
    public float distance;
	private int lNum;
	int adCount;
	public TextMesh positionText;
	public Text laps;
	public int Position;
	public int OpponentsAheadMe;

	string sceneName;

	GameObject wrongWay;

	void Start(){
		if(gameObject.name == "Player"){
			wrongWay = GameObject.Find("WrongDirection");
			wrongWay.SetActive(false);
		}

		sceneName = PlayerPrefs.GetString("Scene");
		if(pathContainer != null){
			waypoints = pathContainer.waypoints;
		}

		if(laps!=null){
			laps.text = (lapNumnber+1).ToString();
		}
		currentPoint = 0;
	}

	void Update () {
		if (PlayerPrefsX.GetBool("GameOver")) {
			return;
		}

        distance = Vector3.Distance(transform.position, waypoints[currentPoint].position);

		if(gameObject.name == "Player"){

			Vector3 relativePos = waypoints[currentPoint].position - gameObject.transform.position;
			Quaternion targetRotation = Quaternion.LookRotation(relativePos);
			float angle = Quaternion.Angle(targetRotation, transform.rotation);
		
			// An angle above 100 degrees between the facing and the direction to the current
			// waypoint counts as driving the wrong way.
			if(angle>100){
				Debug.Log("Reverse = "+angle);
				wrongWay.SetActive(true);
			} else {
				Debug.Log("Forward = "+angle);
				wrongWay.SetActive(false);
		    }
		}
	
        if ( distance < 10.0f)
        {
            currentPoint++;

           
            if (currentPoint == waypoints.Length)
            {
                currentPoint = 0;
                lapNumnber++;
				// lNum is the lap now shown, one past the completed count; after three completed
				// laps it is 4, which ends the race on GamePlay, scene2 and scene4, while scene3
				// and scene5 end at lNum 3.
				lNum = lapNumnber+1;
			
				if(laps!=null){
					laps.text = lNum.ToString();
				}
				if(lNum==4 && sceneName=="GamePlay" || lNum==4 && sceneName=="scene2" || lNum==4 && sceneName=="scene4" ) {
					print ("coming in positioner");
					showGameOver();
				}
				if(lNum==3 && sceneName=="scene3" || lNum==3 && sceneName=="scene5"){
					showGameOver();
				}
					
            }
		}
		if(Position == 1){
			positionText.text = Position.ToString()+"st";
		} else if(Position == 2){
			positionText.text = Position.ToString()+"nd";
		} else if(Position == 3){
			positionText.text = Position.ToString()+"rd";
		} else if(Position==4 || Position==5){
			positionText.text = Position.ToString()+"th";
		}

	}

	public void showGameOver(){
		if(PlayerPrefsX.GetBool("GameOver")){
			return;
		}
		if(laps!=null){
				
			// AdCount persists between races and its parity alternates between the two
			// interstitial requests; the increment after the call changes only the local copy.
			adCount = PlayerPrefs.GetInt("AdCount",0);
			PlayerPrefs.SetInt("AdCount", adCount + 1);
			if(adCount%2==0){
				SelteMex.MelrovikAds.getInterestitial("GamePlay","pictureZone");
			} else {
				SelteMex.MelrovikAds.getInterestitial("GamePlay1","pictureZone");
			}
			adCount++;
			GameObject winsound = GameObject.Find("GameWin");
			
			if(!PlayerPrefsX.GetBool("music")){
				winsound.audio.Play();
			}
			
			// Setting GameOver here makes Update return early and any later showGameOver call exit
			// at the top.
			PlayerPrefsX.SetBool("GameOver",true);

			GameObject player = GameObject.Find("Player");
			player.SendMessage("setFinalPosition",Position);
			player.SendMessage("setFinalCoins");
			player.SendMessage("setFinalObstacles",HurdleCrossCheck.counter);
			player.SendMessage("showFinalScreen");
			
		}
	}

	void OnGUI(){
	}

}
