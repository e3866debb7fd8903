/*
 * Checks the chosen car and the wheel effects. Each test starts level 3 afresh, sets car speed and
 * wheel grounds directly, steps one frame and then reads the mesh renderers and the particle
 * objects.
 */
using UnityEngine;
using Xunit;

public class CarTests
{
	[Fact]
	public void OnlyTheChosenCarIsSwitchedOn()
	{
		// Car 1 chosen: child 1 is on, and children 0 and 2 are off.
		var cars = Play.Level(3, 1).cars.transform;
		Assert.False(cars.GetChild(0).gameObject.active);
		Assert.True(cars.GetChild(1).gameObject.active);
		Assert.False(cars.GetChild(2).gameObject.active);
	}

	[Fact]
	public void WheelOnWaterSplashesAndWheelOnSandThrowsSandAbove15()
	{
		var scene = Play.Level(3);
		var wheels = scene.wheels;
		// 20 is above the 15 in the test's name; the other wheels stay on sand, where the scene
		// put them.
		scene.car.speed = 20;
		wheels.fl.ground = scene.water;
		Engine.Frame(1);
		Assert.False(wheels.Wfl.GetComponent<MeshRenderer>().enabled);
		Assert.True(wheels.Wfl2.GetComponent<MeshRenderer>().enabled);
		// The water mesh is expected to have turned during the frame.
		Assert.NotEqual(Quaternion.identity, wheels.Wfl2.transform.rotation);
		Assert.True(wheels.lefttwheelParticleFL.active);
		Assert.False(wheels.sandParticlesFrontLeft.active);
		// The front right wheel, still on sand, keeps its normal mesh and throws sand without
		// splashing.
		Assert.True(wheels.Wfr.GetComponent<MeshRenderer>().enabled);
		Assert.False(wheels.rightwheelParticleFR.active);
		Assert.True(wheels.sandParticlesFrontRight.active);
	}

	[Fact]
	public void SlowWheelsShowNoEffectsAndAWheelOffTheGroundKeepsItsState()
	{
		var scene = Play.Level(3);
		var wheels = scene.wheels;
		// 15 is not above 15, so neither splash nor sand is expected.
		scene.car.speed = 15;
		wheels.fl.ground = scene.water;
		Engine.Frame(1);
		Assert.False(wheels.lefttwheelParticleFL.active);
		Assert.False(wheels.sandParticlesFrontRight.active);
		// Off the ground, the front left wheel keeps the water mesh the previous frame gave it.
		wheels.fl.ground = null;
		Engine.Frame(1);
		Assert.True(wheels.Wfl2.GetComponent<MeshRenderer>().enabled);
		Assert.False(wheels.Wfl.GetComponent<MeshRenderer>().enabled);
	}
}
