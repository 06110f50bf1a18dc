// The start: plays Unity's part for the level-select screen, on the engine stand-in.
// Arguments: LastLevel FX [width height]. Standard input: one click "X Y" in screen pixels a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

int Arg(int i, int unset) => args.Length > i ? int.Parse(args[i]) : unset;
var script = LevelSelectScene.Open(Arg(0, 0), Arg(1, 0), Arg(2, Screen.width), Arg(3, Screen.height));
for (string line; Application.loadedLevelName == LevelSelectScene.Name && (line = Console.ReadLine()) != null;)
{
	float[] xy = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
	LevelSelectScene.Frame(script, new Vector3(xy[0], xy[1], 0));
	Console.WriteLine($"sky {RenderSettings.skybox.name}, fog {RenderSettings.fog}, camera {script.transform.position}");
}

public static class LevelSelectScene
{
	public const string Name = "SelectLevel";

	// Loads the scene as the game has it: a camera with an AudioSource and SelectLevelScript, whose public fields
	// hold blank placeholders named after them; then calls Start and draws the first screen.
	public static SelectLevelScript Open(int lastLevel, int fx, int width, int height)
	{
		Application.LoadLevel(Name);
		PlayerPrefs.SetInt("LastLevel", lastLevel);
		PlayerPrefs.SetInt("FX", fx);
		Screen.width = width;
		Screen.height = height;
		var camera = new GameObject("Main Camera");
		camera.AddComponent<AudioSource>();
		var script = camera.AddComponent<SelectLevelScript>();
		foreach (FieldInfo field in typeof(SelectLevelScript).GetFields())
			if (Placeholder(field.FieldType, field.Name) is object value)
				field.SetValue(script, value);
		script.levelno = Enumerable.Range(0, 10).Select(i => new Texture { name = $"levelno[{i}]" }).ToArray();
		script.waypoints = Enumerable.Range(0, 15).Select(i => Point($"waypoints[{i}]", new Vector3(0, 0, i))).ToArray();
		camera.transform.position = script.camerapoint1.position;
		RenderSettings.skybox = script.cloudysky;
		RenderSettings.fog = false;
		Send(script, "Start");
		Frame(script, null);
		return script;
	}

	static object Placeholder(Type type, string name)
	{
		if (type == typeof(GameObject))
			return new GameObject(name);
		if (type == typeof(ParticleSystem))
			return new GameObject(name).AddComponent<ParticleSystem>();
		if (type == typeof(Transform))
			return Point(name, new Vector3(name[^1] - '0', 0, 0));
		if (type == typeof(GUIStyle))
			return new GUIStyle { name = name };
		if (!type.IsSubclassOf(typeof(UnityEngine.Object)))
			return null;
		var asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	static Transform Point(string name, Vector3 position)
	{
		Transform point = new GameObject(name).transform;
		point.position = position;
		return point;
	}

	// The engine calls a script's messages by name, private as they are.
	static void Send(MonoBehaviour script, string message) =>
		script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);

	// One OnGUI call, with the player's click in screen pixels, or none.
	public static void Frame(SelectLevelScript script, Vector3? click)
	{
		GUI.click = click;
		Send(script, "OnGUI");
	}
}
