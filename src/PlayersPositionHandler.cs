/*
 * Every frame, ranks each Positioner in PlayersLocals by counting the opponents ahead of it and
 * storing its race position as that count plus one.
 */
using UnityEngine;

public class PlayersPositionHandler : MonoBehaviour {
	
	public Positioner[] PlayersLocals;

	void Start () {
	}

	void Update () {
		for (int i = 0; i < PlayersLocals.Length; i++) {
			CalculatePosition(PlayersLocals[i]);
		}
	}

	void CalculatePosition(Positioner selected){
		
		selected.Position = 0;
		selected.OpponentsAheadMe = 0;
		// An opponent is ahead if it has more laps, or the same lap and a higher waypoint index,
		// or the same waypoint and a smaller distance to it; exact ties share a position.
		for (int i = 0; i < PlayersLocals.Length; i++) {
			Positioner other =  PlayersLocals[i];
			if(selected != other){

				 if (selected.lapNumnber < other.lapNumnber) {
                    selected. OpponentsAheadMe++;
                } else if (selected.lapNumnber == other.lapNumnber) {
                    if (selected.currentPoint < other.currentPoint) {
                        selected.OpponentsAheadMe++;
                    } else if (selected.currentPoint == other.currentPoint && selected.distance > other.distance) {
                        selected.OpponentsAheadMe++;
                    }
                }
           }

		}
		selected.Position = selected.OpponentsAheadMe + 1;

	}

}
