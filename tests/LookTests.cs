/*
 * Checks the walker's route over its eight points, the watcher's choice among its Target slots,
 * and the arrow that points at the active checkpoint. Each test gets a new level 3 scene.
 */
using UnityEngine;
using Xunit;

public class LookTests
{
	readonly Scene scene = Play.Level(3);

	[Fact]
	public void WalkerGoesAThroughHAndBackToA()
	{
		// b on the way from d to e, so the way from b to c runs through d
		scene.walker.pointb.transform.position = new Vector3(20, 0, -5);
		// A letter is appended only when the heading changes, so the string records the order of
		// the points; the walker must go from a through h and back to a.
		string headings = scene.Heading();
		for (int i = 0; i < 30; i++)
		{
			Engine.Frame(1);
			if (!headings.EndsWith(scene.Heading()))
				headings += scene.Heading();
		}
		Assert.StartsWith("abcdefgha", headings);
	}

	[Fact]
	public void WalkerHoldsStillWhileMovementIsSet()
	{
		// With movement set, the walker stays at the origin and keeps heading for a.
		scene.walker.movement = true;
		Engine.Frame(1);
		Engine.Frame(1);
		Assert.Equal(new Vector3(0, 0, 0), scene.walker.transform.position);
		Assert.Equal("a", scene.Heading());
	}

	[Fact]
	public void WatcherFacesTheFirstFilledSlot()
	{
		var watcher = scene.watcher;
		// Without smoothing, the watcher snaps to the exact look rotation.
		watcher.smooth = false;
		// Slot 2, the walker, comes before slot 5, so the watcher faces the walker.
		watcher.Target[5] = scene.game.players.transform;
		Engine.Frame(1);
		Assert.Equal(Quaternion.LookRotation(scene.walker.transform.position - watcher.transform.position), watcher.transform.rotation);
	}

	[Fact]
	public void SmoothWatcherTurnsPartWayAndEmptySlotsKeepTheLastTarget()
	{
		var watcher = scene.watcher;
		var player = scene.game.players.transform;
		watcher.Target[0] = player;
		// A 0.05-second frame turns the watcher only part of the way; ToString rounds both
		// rotations to two decimals before they are compared.
		Engine.Frame(0.05f);
		var look = Quaternion.LookRotation(player.position - watcher.transform.position);
		Assert.NotEqual(Quaternion.identity, watcher.transform.rotation);
		Assert.NotEqual(look.ToString(), watcher.transform.rotation.ToString());
		watcher.smooth = false;
		// With every slot empty, the watcher keeps facing the player it faced last, even after the
		// player moves or the array is replaced.
		watcher.Target[0] = null;
		watcher.Target[2] = null;
		player.position = new Vector3(-50, 0, 0);
		Engine.Frame(1);
		Assert.Equal(Quaternion.LookRotation(player.position - watcher.transform.position), watcher.transform.rotation);
		watcher.Target = new Transform[3];
		player.position = new Vector3(-50, 0, -60);
		Engine.Frame(1);
		Assert.Equal(Quaternion.LookRotation(player.position - watcher.transform.position), watcher.transform.rotation);
	}

	[Fact]
	public void ArrowPointsAtTheActiveCheckpoint()
	{
		var group = scene.game.checkPointLevel.transform.GetChild(2);
		// The arrow stays at the origin; a zero-length frame turns it toward the checkpoint that
		// is on, (300, 0, 50), and after the touch toward the next one.
		Engine.Frame(0);
		Assert.Equal(Quaternion.LookRotation(group.GetChild(0).position - scene.arrow.position), scene.arrow.rotation);
		scene.Touch(group.GetChild(0).gameObject);
		Engine.Frame(0);
		Assert.Equal(Quaternion.LookRotation(group.GetChild(1).position - scene.arrow.position), scene.arrow.rotation);
	}
}
