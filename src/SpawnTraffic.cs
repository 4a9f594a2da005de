/*
 * Keeps a static count of enemy vehicles that an endless kill lowers.
 */
using UnityEngine;

public class SpawnTraffic : MonoBehaviour
{
	public static int NoOfVehiclesOnRoadenemy;
}
