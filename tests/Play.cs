using UnityEngine;
using Xunit;

// The scripts share static state (the menu, Time, PlayerPrefs, the scene).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>A new player (unpaid, nothing saved) starts the level with the car chosen.</summary>
	public static Scene Level(int level, int car = 0)
	{
		PlayerPrefs.SetInt("removeads", 0);
		PlayerPrefs.SetInt("level", 0);
		PlayerPrefs.SetInt("coins", 0);
		mainmenu.levleselect = false;
		return Scene.Load(level, car);
	}
}
