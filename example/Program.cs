// Does the Unity engine's part: loads the menu scene, presses Play, loads the game scene, then runs
// the player loop with the contact of a flat ground at height 0.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

const string usage = "usage: dotnet run --project example -- LEVEL FRAMES [NAME=VALUE ...]";
// LEVEL and FRAMES must both parse as integers, or the usage line is printed and the exit code is
// 1.
if(args.Length < 2 || !int.TryParse(args[0], out int level) || !int.TryParse(args[1], out int frames))
{
	Console.WriteLine(usage);
	return 1;
}
foreach(string pair in args.Skip(2))
{
	string[] parts = pair.Split('=');
	// An argument such as "a=b=1" splits into three parts and is rejected; the invariant culture
	// makes "0.5" parse whatever the machine's locale.
	if(parts.Length != 2 || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
	{
		Console.WriteLine(usage);
		return 1;
	}
	// A stored value holds for every frame, so Fire1=1 keeps the button down for the whole run.
	Input.values[parts[0]] = value;
}

// The menu scene.
mainmenu.levelSelected = level;
new test().play();
// If Play did not load scene 1, the run ends with exit code 0 and no flight.
if(Application.loadedLevel != 1)
	return 0;

// The game scene.
GameObject[] environments = Enumerable.Range(0, 20).Select(i => new GameObject()).ToArray();
var levelStart = new startlevel { envornment = environments };
var plane = new moveairplanenosoftrotate();
var ground = new groundtrigger();
var camera = new SmoothFollow { target = plane.transform };
// SendMessage finds Start by reflection, whatever its access.
levelStart.SendMessage("Start");
plane.Start();
Console.WriteLine("active environments: " + string.Join(" ", Enumerable.Range(1, 20).Where(n => environments[n - 1].activeSelf)));

Time.deltaTime = 0.02f;
bool touching = false;
// Contact is edge-triggered: enter fires once when the plane reaches height 0 or below, and exit
// fires once when it rises again. It is judged from the position that the previous frame left.
for(int frame = 1; frame <= frames; frame++)
{
	bool below = plane.transform.position.y <= 0;
	if(below && !touching)
		ground.OnTriggerEnter(new Collider());
	if(!below && touching)
		ground.OnTriggerExit(new Collider());
	touching = below;
	plane.Update();
	// The camera runs after the plane, so it follows this frame's position.
	camera.LateUpdate();
	// With the 0.02 s step, every 50th frame is one simulated second; FRAMES=120 prints frames 50,
	// 100 and 120.
	if(frame % 50 == 0 || frame == frames)
		Console.WriteLine($"t {frame * Time.deltaTime:F2}s plane {plane.transform.position} angles {plane.transform.eulerAngles} speed {plane.speed:F1} ground {(touching ? "yes" : "no")} camera {camera.transform.position}");
}
return 0;
