using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class GameTests {

	static System.IO.StringWriter log;

	static void Load (int level) {
		System.Console.SetOut (log = new ());
		GM.instance = null;
		PlayerLoop.builder = index => { if (index >= 0) Build (index); };
		PlayerLoop.LoadLevel (level);
	}

	static void Mouse (bool held, Vector3 at) {
		Input.leftButtonHeld = held;
		Input.mousePosition = Camera.main.WorldToScreenPoint (at);
		PlayerLoop.Frame (0.02f);
	}

	static Man[] Pigs () {
		return Object.FindObjectsOfType<Man> ();
	}

	[Fact]
	public void TwoPigsDraggedIntoTheFireScore20 () {
		Load (0);
		Play (13);
		Assert.Contains ("Gas", log.ToString ());
		Vector3 fire = GameObject.Find ("Fire").transform.position;
		foreach (Man pig in Pigs ()) {
			Mouse (true, pig.transform.position);
			Mouse (true, fire);
			Mouse (false, fire);
		}
		Play (0.1f);
		Assert.Equal ("Score: 20", GM.instance.TextScore.text);
		Assert.Empty (Pigs ());
	}
}
