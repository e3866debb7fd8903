using UnityEngine;

/// <summary>
/// The main menu's choices, read by the level: the car and the level picked, and whether the level
/// select opens when the menu scene loads.
/// </summary>
public class mainmenu : MonoBehaviour {

	public static int currentCar;
	public static int currentlevel;
	public static bool levleselect;
}
