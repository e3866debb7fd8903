// Stand-in for the outside vehicle kit (car physics, car camera and the on-screen pedals), which
// cannot be had here: plain scripts holding only what src/ reads or switches off.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {

	/// <summary>The car's speed, set by the host's car physics.</summary>
	public float speed;
}

public class RCCUIController : MonoBehaviour {

	/// <summary>How far the gas pedal is pressed.</summary>
	public float input;
}

public class RCCCarCamera : MonoBehaviour { }

public class RCCCamManager : MonoBehaviour { }
