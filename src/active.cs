using UnityEngine;

/// <summary>
/// Turns on the car chosen in the menu.
/// </summary>
public class active : MonoBehaviour {

    public GameObject[] player;
  
    void Awake()
    {

        // mainmenu.currentCar must be a valid index into player.
        player[mainmenu.currentCar].gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
       
	}
}
