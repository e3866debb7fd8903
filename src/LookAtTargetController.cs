/*
 * Turns this object each late frame toward the first non-null transform in Target's first ten
 * slots. It eases by damping and frame time when smooth is on, and snaps otherwise. LateUpdate
 * runs after every Update, so the turn uses this frame's positions.
 */
using UnityEngine;

public class LookAtTargetController : MonoBehaviour
{
	public Transform[] Target;
	/// <summary>
	/// Not cleared when all slots are empty, so the object keeps facing the last target found.
	/// </summary>
	private Transform tarObj;
	public bool smooth = true;
	/// <summary>
	/// At 6 and 60 fps, each frame turns 6 × 1/60 = 0.1 of the remaining angle. Slerp clamps a
	/// product of 1 or more to a full snap.
	/// </summary>
	public float damping = 6.0f;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// The first non-null slot from index 0 upward wins; slots past the end of Target count as
		// empty.
		if (Target.Length > 0 && Target [0] != null)
				tarObj = Target [0];
		else if (Target.Length > 1 && Target [1] != null)
				tarObj = Target [1];
        else if (Target.Length > 2 && Target[2] != null)
            tarObj = Target[2];
         else if (Target.Length > 3 && Target[3] != null)
            tarObj = Target[3];
         else if (Target.Length > 4 && Target[4] != null)
            tarObj = Target[4];
         else if (Target.Length > 5 && Target[5] != null)
            tarObj = Target[5];
         else if (Target.Length > 6 && Target[6] != null)
            tarObj = Target[6];
         else if (Target.Length > 7 && Target[7] != null)
            tarObj = Target[7];
         else if (Target.Length > 8 && Target[8] != null)
            tarObj = Target[8];
         else if (Target.Length > 9 && Target[9] != null)
            tarObj = Target[9];
		
		
		if (tarObj != null) {
				   
				
						if (smooth) {

						Quaternion look = Quaternion.LookRotation (tarObj.position - transform.position);
						transform.rotation = Quaternion.Slerp (transform.rotation, look, Time.deltaTime * damping);

				} else {
						transform.LookAt (tarObj);
			}
		}
	}
}
