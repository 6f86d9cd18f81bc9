// Stand-in for the waypoint-path asset's PathManager: the path's waypoints, in order.
using UnityEngine;

public class PathManager : MonoBehaviour
{
	public Transform[] waypoints;
}
