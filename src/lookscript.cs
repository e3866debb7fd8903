using UnityEngine;

public class lookscript : MonoBehaviour {

    Transform target;
	// Use this for initialization
	void Start () {
        // Picks an active object tagged "CheckPoint"; the search throws if none exists.
        target = GameObject.FindGameObjectWithTag("CheckPoint").transform;
       
    }
	
	// Update is called once per frame
	void Update () {
        // The search is repeated each frame because checkpoints are switched on and off as they
        // are collected.
        target = GameObject.FindGameObjectWithTag("CheckPoint").transform;
        transform.LookAt(target);
    }
}
