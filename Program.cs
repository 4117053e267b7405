// The engine's part: builds the scene, runs a frame a line.
using System;
using static System.Reflection.BindingFlags;
using UnityEngine;
using UnityEngine.UI;

// Builds the game's objects, puts the player and its mouseLook into GameManager's private fields,
// then runs one frame per input line and prints the level text, positions, compass heading and
// object count.
var player = new GameObject("Player");
player.transform.position = new(0, 1, 0);
player.AddComponent<Camera>();
player.AddComponent<playerController>();
var mouse = player.AddComponent<mouseLook>();
var compass = new GameObject("Compass").AddComponent<CompassController>();
compass.transform.parent = player.transform;
var levelNum = new GameObject("LevelNum");
var text = levelNum.AddComponent<Text>();
new GameObject("Center").AddComponent<Image>();
var finish = new GameObject("FinishTrigger");
var game = new GameObject("GameManager").AddComponent<GameManager>();
var menu = game.gameObject.AddComponent<CreateSceneOnClick>();
game.mazePrefab = new GameObject("Maze").AddComponent<Maze>();
game.LevelNumUI = levelNum;
Serialize("player", player);
Serialize("mouse", mouse);

for (string line; (line = Console.ReadLine()) != null;)
{
	Input.key = line == "Space" ? KeyCode.Space : null;
	// Any line not starting with "Mouse X " sets the axis back to 0, so "Mouse X 5" turns the view
	// for one frame only.
	Input.axes["Mouse X"] = line.StartsWith("Mouse X ") ? float.Parse(line[8..]) : 0;
	// The whole line is used as the name of a public GameManager method, and a name that matches
	// none is skipped.
	if (line.StartsWith("Restart"))
		typeof(GameManager).GetMethod(line)?.Invoke(game, null);
	else if (line.StartsWith("LoadByIndex "))
		menu.LoadByIndex(int.Parse(line[12..]));
	MonoBehaviour.Frame();
	// Loading a scene empties the object list, which ends the run.
	if (GameObject.scene.Count == 0)
		break;
	// The heading is wrapped into 0 to 360, so -90 gives (-90 % 360 + 360) % 360 = 270.
	Console.WriteLine($"{(levelNum.activeSelf ? text.text : "-")} {player.transform.position} {finish.transform.position} {(compass.transform.localRotation.eulerAngles.y % 360 + 360) % 360} {GameObject.scene.Count}");
}

void Serialize(string field, object value) => typeof(GameManager).GetField(field, Instance | NonPublic).SetValue(game, value);
