// Stand-in for an outside camera script, which cannot be had here: it keeps what the level tells it,
// so that a level start can be seen.
using UnityEngine;

public class BikeCamera : MonoBehaviour {

	public static BikeCamera instance;
	public int resets;
	public float accelForward;

	void Awake () {
		instance = this;
	}

	public void RestBike () {
		resets++;
	}

	public void BikeAccelForward (float accel) {
		accelForward = accel;
	}
}
