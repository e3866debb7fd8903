/*
 * Drives this object around a closed loop of eight waypoints, a through h and back to a. One bool
 * per point marks the point being approached. Update turns and steps toward that point, then
 * checks whether the object is within a 1-unit square of it in x and z. If so, it moves the flag
 * to the next point. Setting movement to true halts turning and stepping, but the arrival checks
 * still run. A static Instance, set in Awake, gives other scripts this component.
 */
using UnityEngine;

public class Movementpoints : MonoBehaviour {

    /// <summary>
    /// Each Awake overwrites it, so with several copies in a scene, Instance returns whichever woke
    /// last.
    /// </summary>
    private static Movementpoints instance;
    public float Timer;
	public GameObject pointa;
	public GameObject pointb;
	public GameObject pointc;
	public GameObject pointd;
	public GameObject pointe;
	public GameObject pointf;
	public GameObject pointg;
	public GameObject pointh;
	
	
	/// <summary>
	/// The arrival checks each set exactly one of these flags true; pA starts true and Start sets
	/// it again.
	/// </summary>
	public  bool pB;
	public  bool pC;
	public  bool pD;
	public  bool pE;
	public  bool pF;
	public  bool pG;
	public  bool pH;
	public bool pA = true;
	
	public float smooth = 2.0f;
	
	/// <summary>
	/// Units per second for MoveTowards; left at 0, the object only turns in place.
	/// </summary>
	public float speed;
	
	
	public bool gameOverBool;
	public bool hitdone;
	public bool movement;
	
	
	Animator anim ;
    public static Movementpoints Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Runs before Start on objects loaded with the scene, so their Start methods can already read
    /// Instance.
    /// </summary>
    void Awake()
    {
        instance = this;
    }
	// Use this for initialization
	void Start () {
		anim=gameObject.GetComponent<Animator>();
		pA = true;
	}
	
	// Update is called once per frame
	void Update () {
	
// Only the first true flag in a-to-h order is followed. Turning uses a fixed rate of 2 per second
// of frame time, not the smooth field.
if (pA == true && movement==false ) {
			Vector3 targetPosition = pointa.transform.position;
		
			// LookRotation takes the full 3D offset, so a waypoint above or below the object tilts
			// it as well as turning it.
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			// MoveTowards steps at most speed × deltaTime and lands exactly on the point without
			// overshoot; speed 5 at 50 fps moves 0.1 units a frame.
			transform.position = Vector3.MoveTowards (transform.position, pointa.transform.position, Time.deltaTime * speed);
		
		}else if (pB == true && movement==false) {

			Vector3 targetPosition = pointb.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointb.transform.position, Time.deltaTime * speed);
			
		}else if (pC == true && movement==false ) {

			Vector3 targetPosition = pointc.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointc.transform.position, Time.deltaTime * speed);
			
		}else if (pD == true && movement==false) {

			Vector3 targetPosition = pointd.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointd.transform.position, Time.deltaTime * speed);
		
		}else if (pE == true && movement==false) {

			Vector3 targetPosition = pointe.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointe.transform.position, Time.deltaTime * speed);
		
		}else if (pF == true && movement==false) {

			Vector3 targetPosition = pointf.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointf.transform.position, Time.deltaTime * speed);
		
		}else if (pG == true && movement==false) {

			Vector3 targetPosition = pointg.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointg.transform.position, Time.deltaTime * speed);
		
		}else if (pH == true && movement==false) {

			Vector3 targetPosition = pointh.transform.position;
		
			Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp (transform.rotation, targetRotation, Time.deltaTime * 2.0f);
			
			transform.position = Vector3.MoveTowards (transform.position, pointh.transform.position, Time.deltaTime * speed);
		
		}

	
		
		
		
		
		
		
		// Arrival ignores height. For a point at x=10, z=4, the flag advances anywhere with x in
		// [9, 11] and z in [3, 5], even before MoveTowards reaches the point itself.
		if(pA == true)
		if(transform.position.x <= pointa.transform.position.x+1	)
		if(transform.position.x >= pointa.transform.position.x-1	)
		if(transform.position.z <= pointa.transform.position.z+1	)
		if(transform.position.z >= pointa.transform.position.z-1	)
		{
			pB = true;  pA = false; pC = false; pD = false; pE = false; pF = false; pG = false; pH = false; 
			}
		
		
		// Only the point being approached is checked. The checks run a to h in one frame, so if
		// the next point also lies within 1 unit, the target can advance more than one step.
		if(pB == true)
		if(transform.position.x <= pointb.transform.position.x+1	)
		if(transform.position.x >= pointb.transform.position.x-1	)
		if(transform.position.z <= pointb.transform.position.z+1	)
		if(transform.position.z >= pointb.transform.position.z-1	)
		{
            pB = false; pA = false; pC = true; pD = false; pE = false; pF = false; pG = false; pH = false;
			}
		
		
		
		if(pC == true)
		if(transform.position.x <= pointc.transform.position.x+1	)
		if(transform.position.x >= pointc.transform.position.x-1	)
		if(transform.position.z <= pointc.transform.position.z+1	)
		if(transform.position.z >= pointc.transform.position.z-1	)
		{
             pB = false; pA = false; pC = false; pD = true; pE = false; pF = false; pG = false; pH = false; 
			}
		
		
		
		if(pD == true)
		if(transform.position.x <= pointd.transform.position.x+1	)
		if(transform.position.x >= pointd.transform.position.x-1	)
		if(transform.position.z <= pointd.transform.position.z+1	)
		if(transform.position.z >= pointd.transform.position.z-1	)
		{
             pB = false; pA = false; pC = false; pD = false; pE = true; pF = false; pG = false; pH = false;
			} 
		
		if(pE == true)
		if(transform.position.x <= pointe.transform.position.x+1	)
		if(transform.position.x >= pointe.transform.position.x-1	)
		if(transform.position.z <= pointe.transform.position.z+1	)
		if(transform.position.z >= pointe.transform.position.z-1	)
		{
			 pB = false; pA = false; pC = false; pD = false; pE = false; pF = true; pG = false; pH = false;
			} 
		
		if(pF == true)
		if(transform.position.x <= pointf.transform.position.x+1	)
		if(transform.position.x >= pointf.transform.position.x-1	)
		if(transform.position.z <= pointf.transform.position.z+1	)
		if(transform.position.z >= pointf.transform.position.z-1	)
		{
             pB = false; pA = false; pC = false; pD = false; pE = false; pF = false; pG = true; pH = false;
			} 
		
		
		if(pG == true)
		if(transform.position.x <= pointg.transform.position.x+1	)
		if(transform.position.x >= pointg.transform.position.x-1	)
		if(transform.position.z <= pointg.transform.position.z+1	)
		if(transform.position.z >= pointg.transform.position.z-1	)
		{
             pB = false; pA = false; pC = false; pD = false; pE = false; pF = false; pG = false; pH = true; 
			} 
		
		
		if(pH == true)
		if(transform.position.x <= pointh.transform.position.x+1	)
		if(transform.position.x >= pointh.transform.position.x-1	)
		if(transform.position.z <= pointh.transform.position.z+1	)
		if(transform.position.z >= pointh.transform.position.z-1	)
		{
		     // Reaching h clears every flag and sets pA, closing the loop. Since pA's check runs
		     // first in the frame, the next advance from a waits for a later frame.
		     pB = false; pC = false; pD = false; pE = false; pF = false; pG = false; pH = false; pA = true;
			} 
	}
}
