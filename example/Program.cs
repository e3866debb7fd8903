/*
 * Plays one level from the command line (level, then car index, defaulting to 1 and 0) and prints
 * what the scripts show. The code sets wheel grounds, car speed, pause state and checkpoint
 * contacts by hand, then steps the loop through Frame, which advances the engine once and prints
 * the HUD, the open panel, the wheel effects, the arrow, the walker and the watcher. Group, CarsOn
 * and Frame read the scene and game variables, so both are reassigned after Restart.
 */
using System;
using UnityEngine;

// The engine's part: builds the gameplay scene for the menu's choice (arguments: level, car), runs
// its frames and sends its contacts, printing after each step what the scripts show.
int level = args.Length > 0 ? int.Parse(args[0]) : 1;
// int.Parse throws on an argument that is not a whole number.
int car = args.Length > 1 ? int.Parse(args[1]) : 0;
var scene = Scene.Load(level, car);
var game = scene.game;
Show($"level {level} started: checkpoint group '{Group().name}' on, car at {game.players.transform.position}, cars on: {CarsOn()}, camera resets: {BikeCamera.instance.resets}");
for (int i = 0; i < 3; i++)
	Frame(1, "a frame of one second");

scene.car.speed = 20;
// Setting a wheel's ground plays the physics' part: GetGroundHit then hands back that collider.
scene.wheels.fl.ground = scene.water;
Frame(1, "front left wheel on water, the others on sand, speed 20");
scene.wheels.fl.ground = scene.sand;
Frame(1, "all wheels on sand, speed 20");
scene.car.speed = 10;
Frame(1, "all wheels on sand, speed 10");
// With no ground GetGroundHit returns false, so the wheel counts as off the ground.
scene.wheels.fl.ground = null;
scene.car.speed = 20;
Frame(1, "front left wheel off the ground, speed 20");

game.GamePauseButton();
// Pausing is expected to set timeScale to 0, which makes Frame's deltaTime 0, so these frames pass
// no time.
Frame(1, "paused");
Frame(1, "still paused");
game.resumeButton();
Frame(1, "resumed");
Frame(1, "running");

for (int i = 0; i < Group().childCount; i++)
{
	var point = Group().GetChild(i).gameObject;
	// Touch moves the car onto the point and sends the contact whether or not the point is
	// switched on.
	scene.Touch(point);
	Frame(1, $"{point.name} collected, saved coins {PlayerPrefs.GetInt("coins")}, clip '{game.audio.lastPlayed.name}'");
}
Show($"saved level {PlayerPrefs.GetInt("level")}, car cameras on: {scene.camera.GetComponent<RCCCarCamera>().enabled}/{scene.camera.GetComponent<RCCCamManager>().enabled}, cars on: {CarsOn()}");

game.Restart();
Show($"restart loaded scene {Application.loadedLevel}");
// Loading index 2 empties the object list, so the scene is built again and scene and game are
// pointed at the new one.
scene = Scene.Load(level, car);
game = scene.game;
Frame(0, "scene built again");
// Ten-second frames run the timer down in few steps; the loop ends once the fail panel is switched
// on.
while (!game.FailPannel.active)
	Frame(10, "a frame of ten seconds");
Frame(10, "a frame of ten seconds, after the time ran out");

game.NextButton();
Show($"next loaded scene {Application.loadedLevel}, level select {mainmenu.levleselect}");

// Level n's checkpoint group is child n - 1, so level 3 gives child 2.
Transform Group() => game.checkPointLevel.transform.GetChild(level - 1);

string CarsOn()
{
	// Each active car's name is followed by a space; the result is empty when no car is on.
	string on = "";
	for (int i = 0; i < scene.cars.transform.childCount; i++)
		if (scene.cars.transform.GetChild(i).gameObject.active)
			on += scene.cars.transform.GetChild(i).name + " ";
	return on;
}

string Wheel(string name, GameObject waterMesh, GameObject splash, GameObject sand) =>
	$"{name}: {(waterMesh.GetComponent<MeshRenderer>().enabled ? "water" : "normal")} mesh, splash {splash.active}, sand {sand.active}";

void Frame(float step, string what)
{
	Engine.Frame(step);
	var wheels = scene.wheels;
	// The first panel switched on, in this order, names the state; with none on it reads "none".
	string panel = game.GamePlayPannel.active ? "gameplay" : game.PausePannel.active ? "pause" : game.completePannel.active ? "complete" : game.FailPannel.active ? "fail" : "none";
	Show($"{what}\n   HUD time {game.timeText.text}, coins {game.ScoreText.text}, checkpoints {game.CheckPointText.text}; panel {panel}, timeScale {Time.timeScale}"
		+ $"\n   {Wheel("front left", wheels.Wfl2, wheels.lefttwheelParticleFL, wheels.sandParticlesFrontLeft)}; {Wheel("front right", wheels.Wfr2, wheels.rightwheelParticleFR, wheels.sandParticlesFrontRight)}"
		+ $"\n   arrow faces {GameObject.FindGameObjectWithTag("CheckPoint")?.name} {scene.arrow.rotation}; walker heads for {scene.Heading()} at {scene.walker.transform.position}; watcher faces {scene.watcher.transform.rotation}");
}

void Show(string what) => Console.WriteLine("== " + what);
