/*
 * Each frame, checks what each of the four wheel colliders rests on and swaps that corner's wheel
 * mesh and effects to match. On a collider tagged "water", the wheel shows its second mesh, spins
 * it by the car's speed and shows its wheel particle object above speed 15. On anything else, it
 * shows the first mesh and that corner's sand particles above speed 15. A wheel touching nothing
 * leaves its meshes and effects as they were. Speed is read from the RCCCarControllerV2 on this
 * same object.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {
    public GameObject player;
    public WheelCollider fl;
    public WheelCollider fr;
    public WheelCollider rr;
    public WheelCollider rl;
    public GameObject Wfl;
    public GameObject Wfr;
    public GameObject Wrr;
    public GameObject Wrl;
    public GameObject Wfl2;
    public GameObject Wfr2;
    public GameObject Wrr2;
    public GameObject Wrl2;
    public GameObject leftwheelParticleRL;
    public GameObject rightwheelParticleRR;
    public GameObject rightwheelParticleFR;
    public GameObject lefttwheelParticleFL;
    public GameObject sandParticlesRearLeft;
    public GameObject sandParticlesRearRight;
    public GameObject sandParticlesFrontRight;
    public GameObject sandParticlesFrontLeft;
    public GameObject gas;
	// Use this for initialization
	void Start () {
       
        

	}
	
	// Update is called once per frame
	void Update () {
        // gas must carry an RCCUIController, as its input is logged before any wheel is handled.
        print( gas.GetComponent<RCCUIController>().input );
        // One WheelHit is shared by all four checks; each GetGroundHit overwrites it and returns
        // false when that wheel touches nothing.
        WheelHit hit;
        if (fl.GetGroundHit(out hit))
        {

            // The surface is decided by the hit collider's tag alone; any tag other than "water"
            // takes the dry branch.
            if (hit.collider.tag == "water")
            {
                Wfl.GetComponent<MeshRenderer>().enabled = false;
                Wfl2.GetComponent<MeshRenderer>().enabled = true;

                // Any wheel in water turns off all four sand objects, but the checks run fl, fr,
                // rr, rl, so a later dry wheel can turn its own back on. With fl in water and rl
                // dry at speed 20, only rear-left sand ends up shown.
                sandParticlesFrontLeft.SetActive(false);
                sandParticlesFrontRight.SetActive(false);
                sandParticlesRearLeft.SetActive(false);
                sandParticlesRearRight.SetActive(false);
      
                // Rotate adds degrees about local x each frame, not scaled by frame time. Speed 30
                // gives 30° a frame, speeds above 50 give 50, and negative speeds give none.
                Wfl2.transform.Rotate(Mathf.Clamp(GetComponent<RCCCarControllerV2>().speed, 0, 50), 0, 0);
               
                // The 15 threshold tests the raw speed, not the clamped spin value.
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    lefttwheelParticleFL.SetActive(true);
                    
                }
                else
                {
                    lefttwheelParticleFL.SetActive(false);
                }
            }
            else
            {
                // Dry ground hides this corner's wheel particle object but leaves the other three
                // corners' objects alone.
                Wfl.GetComponent<MeshRenderer>().enabled = true;
                Wfl2.GetComponent<MeshRenderer>().enabled = false;

                lefttwheelParticleFL.SetActive(false);
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    sandParticlesFrontLeft.SetActive(true);
                }
                else
                {
                    sandParticlesFrontLeft.SetActive(false);
                }
            }

        }


        // Front-right, rear-right and rear-left repeat the front-left steps, each with its own
        // meshes, particle object and sand corner.
        if (fr.GetGroundHit(out hit))
        {
            if (hit.collider.tag == "water")
            {
                Wfr.GetComponent<MeshRenderer>().enabled = false;
                Wfr2.GetComponent<MeshRenderer>().enabled = true;

                // This also clears any sand that front-left turned on earlier this frame while it
                // was dry.
                sandParticlesFrontLeft.SetActive(false);
                sandParticlesFrontRight.SetActive(false);
                sandParticlesRearLeft.SetActive(false);
                sandParticlesRearRight.SetActive(false);

                Wfr2.transform.Rotate(Mathf.Clamp(GetComponent<RCCCarControllerV2>().speed, 0, 50), 0, 0);

                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    rightwheelParticleFR.SetActive(true);
                }
                else
                {
                    rightwheelParticleFR.SetActive(false);
                }
            }
            else
            {
                Wfr.GetComponent<MeshRenderer>().enabled = true;
                Wfr2.GetComponent<MeshRenderer>().enabled = false;
                 
                rightwheelParticleFR.SetActive(false);
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    sandParticlesFrontRight.SetActive(true);
                }
                else
                {
                    sandParticlesFrontRight.SetActive(false);
                }
            }

        }


        if (rr.GetGroundHit(out hit))
        {
            if (hit.collider.tag == "water")
            {
                Wrr.GetComponent<MeshRenderer>().enabled = false;
                Wrr2.GetComponent<MeshRenderer>().enabled = true;

                sandParticlesFrontLeft.SetActive(false);
                sandParticlesFrontRight.SetActive(false);
                sandParticlesRearLeft.SetActive(false);
                sandParticlesRearRight.SetActive(false);

                Wrr2.transform.Rotate(Mathf.Clamp(GetComponent<RCCCarControllerV2>().speed, 0, 50), 0, 0);
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    rightwheelParticleRR.SetActive(true);
                }
                else
                {
                    rightwheelParticleRR.SetActive(false);
                }
            }
            else
            {
                Wrr.GetComponent<MeshRenderer>().enabled = true;
                Wrr2.GetComponent<MeshRenderer>().enabled = false;

                rightwheelParticleRR.SetActive(false);
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    sandParticlesRearRight.SetActive(true);
                }
                else
                {
                    sandParticlesRearRight.SetActive(false);
                }
            }

        }


        // Rear-left runs last, so its water branch has the final say over all four sand objects
        // this frame, and its dry branch over rear-left sand.
        if (rl.GetGroundHit(out hit))
        {
            if (hit.collider.tag == "water")
            {
                Wrl.GetComponent<MeshRenderer>().enabled = false;
                Wrl2.GetComponent<MeshRenderer>().enabled = true;

                sandParticlesFrontLeft.SetActive(false);
                sandParticlesFrontRight.SetActive(false);
                sandParticlesRearLeft.SetActive(false);
                sandParticlesRearRight.SetActive(false);

                Wrl2.transform.Rotate(Mathf.Clamp(GetComponent<RCCCarControllerV2>().speed, 0, 50), 0, 0);
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    leftwheelParticleRL.SetActive(true);
                }
                else
                {
                    leftwheelParticleRL.SetActive(false);
                }
            }
            else
            {
                Wrl.GetComponent<MeshRenderer>().enabled = true;
                Wrl2.GetComponent<MeshRenderer>().enabled = false;

                leftwheelParticleRL.SetActive(false);
                if (GetComponent<RCCCarControllerV2>().speed > 15)
                {
                    sandParticlesRearLeft.SetActive(true);
                }
                else
                {
                    sandParticlesRearLeft.SetActive(false);
                }
            }

        }


	}
}
