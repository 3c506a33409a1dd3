// The engine's part: builds the levels and plays them from standard input.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Level 0 gets only the camera and a clickable Menu; other levels get a GM score text, a pig
	/// template, two lanes, Fire and Line3. Level 1 uses Pig1 and Spawn tags, every other level
	/// Pig2 and Level 2 pig tags.
	/// </summary>
	public static void Build (int level) {
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ().transform.position.z = -10;
		GameObject game = level == 0 ? Place ("Menu", 0, 0, 1) : new GameObject ("GM");
		if (level == 0) {
			game.AddComponent<menuScene> ().buttplay = game.AddComponent<Button> ();
			return;
		}
		game.AddComponent<GM> ().TextScore = game.AddComponent<Text> ();
		game.GetComponent<Text> ().text = "Score: 0";
		GameObject pig = new GameObject ("Pig");
		if (level == 1)
			pig.AddComponent<Pig1> ();
		else
			pig.AddComponent<Pig2> ();
		pig.AddComponent<Man> ();
		pig.AddComponent<Collider2D> ();
		pig.AddComponent<Rigidbody2D> ().gravityScale = 0;
		// Removed from the scene so it is never updated, but kept as the template the spawners
		// copy.
		PlayerLoop.Prefab (pig);
		for (int lane = 1; lane <= 2; lane++) {
			GameObject spawner = new GameObject (lane.ToString ());
			spawner.tag = (level == 1 ? "Spawn" : "Level 2 pig") + lane;
			// Lane 1 sits at y 1, lane 2 at y -1.5, spawners at x -8 facing Balik at x 8.
			spawner.transform.position = new Vector3 (-8, 3.5f - 2.5f * lane, 0);
			Spawners spawners = spawner.AddComponent<Spawners> ();
			spawners.babi = spawners.Pig2 = pig;
			Place ("Balik", 8, 3.5f - 2.5f * lane, 1).AddComponent<Balik> ();
		}
		Place ("Fire", 0, -3, 4).AddComponent<Fire> ();
		Place ("Line3", 0, -4.5f, 18).AddComponent<Line3> ();
	}

	static GameObject Place (string name, float x, float y, float width) {
		GameObject placed = new GameObject (name);
		placed.transform.position = new Vector3 (x, y, 0);
		placed.AddComponent<Collider2D> ().width = width;
		return placed;
	}

	public static void Play (float seconds) {
		// Rounded half to even: 13 s runs 650 frames, 0.01 s runs none.
		for (int frame = 0; frame < Math.Round (seconds * 50); frame++)
			PlayerLoop.Frame (0.02f);
	}

	public static void Main (string[] args) {
		// Keeps parsing and printing on a dot decimal separator.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerLoop.builder = Build;
		PlayerLoop.LoadLevel (args.Length > 0 ? int.Parse (args [0]) : 0);
		// The first pass is a made-up one-frame wait so the start state prints; the end of
		// standard input stops the loop.
		for (string line = "wait 0.02"; line != null; line = Console.ReadLine ()) {
			string[] words = line.Split (' ');
			// Words other than wait hold the button, except up; "down 640 360" presses at the
			// screen centre for one frame.
			if (words [0] != "wait")
				Input.leftButtonHeld = words [0] != "up";
			if (words.Length == 3)
				Input.mousePosition = new Vector3 (float.Parse (words [1]), float.Parse (words [2]), 0);
			Play (words [0] == "wait" ? float.Parse (words [1]) : 0.02f);
			foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text> ())
				Console.WriteLine (text.text);
			foreach (Man pig in UnityEngine.Object.FindObjectsOfType<Man> ()) {
				Vector3 screen = Camera.main.WorldToScreenPoint (pig.transform.position);
				Console.WriteLine ($"{pig.gameObject.name} at {screen.x:0} {screen.y:0}");
			}
		}
	}
}
