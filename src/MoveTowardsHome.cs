/*
 * Moves the main camera toward target objects every frame, driven by two selectors: i picks
 * training, home or stable, and j picks one of five stable views. The public methods set these
 * selectors; both switches run each Update, so when i and j are both non-zero the camera is pulled
 * toward two targets in the same frame.
 */
using UnityEngine;

public class MoveTowardsHome : MonoBehaviour {

	public GameObject training,home,stable,secondStable,thirdStable,fourthStable,fiveStable;
	public float speed, moveSpeed, currentSpeed;
	public bool trainingClicked,homeClicked;
	public int i,j;

	void Start () {
	}

	/// <summary>
	/// RotateTowards turns at most speed*deltaTime degrees per frame, giving a constant rotation
	/// rate in degrees per second.
	/// </summary>
	void Update () {
		switch (i) {
		case 1:{
			Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,training.transform.rotation,speed*Time.deltaTime);
 			Camera.main.transform.position = Vector3.Slerp(Camera.main.transform.position,training.transform.position,moveSpeed*Time.deltaTime);
				break;
		}
			case 2:{
				Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,home.transform.rotation,speed*Time.deltaTime);
				Camera.main.transform.position = Vector3.Slerp(Camera.main.transform.position,home.transform.position,moveSpeed*Time.deltaTime);
				break;
			}
			case 3:{
				Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,stable.transform.rotation,speed*Time.deltaTime);
				Camera.main.transform.position = Vector3.Slerp(Camera.main.transform.position,stable.transform.position,moveSpeed*Time.deltaTime);
				break;
			}
		
		default:
			break;
		}

		switch (j) {
		case 1:{
			// moveSpeed is overwritten with currentSpeed whenever a stable view is selected, so
			// later i-movements use that value too.
			moveSpeed = currentSpeed;
			// This case uses a fixed 5 degrees per second instead of speed.
			Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,stable.transform.rotation,5*Time.deltaTime);
			// Lerp with t = moveSpeed*deltaTime closes that fraction of the remaining gap each
			// frame, so the camera eases in; moveSpeed 3 at 60 fps gives t = 0.05, covering 5% per
			// frame.
			Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position,stable.transform.position,moveSpeed*Time.deltaTime);
			break;
		}
			case 2:{
				moveSpeed = currentSpeed;


				Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,secondStable.transform.rotation,speed*Time.deltaTime);
				Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position,secondStable.transform.position,moveSpeed*Time.deltaTime);
				break;
			}
		case 3:{
			moveSpeed = currentSpeed;

			Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,thirdStable.transform.rotation,speed*Time.deltaTime);
			Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position,thirdStable.transform.position,moveSpeed*Time.deltaTime);
			break;
		}
		case 4:{
			moveSpeed = currentSpeed;

			Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,fourthStable.transform.rotation,speed*Time.deltaTime);
			Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position,fourthStable.transform.position,moveSpeed*Time.deltaTime);
			break;
		}
		case 5:{
			moveSpeed = currentSpeed;   		
			Camera.main.transform.rotation = Quaternion.RotateTowards(Camera.main.transform.rotation,fiveStable.transform.rotation,speed*Time.deltaTime);
			Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position,fiveStable.transform.position,moveSpeed*Time.deltaTime);
			break;
		}

		default:
			break;
		}
	}
	public void trainingMovement() {
		j = 0;
		i = 1;
	}
	public void homeMovement() {
		j = 0;
		i = 2;
	}
	public void stableMovement() {
		j = 0;
		i = 3;
	}
	/// <summary>
	/// Both nextMovement and backMovement set j to val+1, so val 0 selects the first stable and val
	/// 4 the fifth; other values match no case and stop stable movement, while i is left as it was.
	/// </summary>
	public void nextMovement(int val)
	{
		j = val+1;
	}
	public void backMovement(int val)
	{
		j = val+1;
	}
}
