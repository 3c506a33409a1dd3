/*
 * Runs the game headless on the stub engine and checks scoring, spawning, walking, dragging and
 * collisions. Load sends console output to a fresh buffer, sets GM.instance to null and rebuilds
 * the scene; a negative index builds nothing, so a test can place its own objects. Mouse sets the
 * button and a world point, turned into screen pixels, then steps one frame. Add makes an object
 * with a unit collider and the given component. Time then moves through Program.Play, and tests
 * read scene state or the captured output.
 */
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

	static void Mouse (bool held, Vector3 at = default) {
		Input.leftButtonHeld = held;
		Input.mousePosition = Camera.main.WorldToScreenPoint (at);
		PlayerLoop.Frame (0.02f);
	}

	/// <summary>
	/// Every Add object sits at the origin, so each new one overlaps all earlier ones and both get
	/// OnTriggerEnter2D on the next frame.
	/// </summary>
	static T Add<T> () where T : Component, new () {
		GameObject added = new GameObject (typeof (T).Name);
		added.AddComponent<Collider2D> ();
		return added.AddComponent<T> ();
	}

	static Man[] Pigs () {
		return Object.FindObjectsOfType<Man> ();
	}

	[Fact]
	public void TwoPigsDraggedIntoTheFireScore20 () {
		Load (0);
		// Mouse defaults to the world origin, where Build puts the Menu.
		Mouse (true);
		Assert.Empty (log.ToString ());
		Mouse (false);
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

	[Fact]
	public void SpawnersBringPigsAtOnceOrAfterTheirDelay () {
		Load (2);
		Play (0.02f);
		Spawners spawner = GameObject.Find ("1").GetComponent<Spawners> ();
		Assert.InRange (spawner.speed, 1, 3);
		spawner.speed = 2;
		spawner.spawn2 ();
		Assert.Equal ("1", Pigs ().Single ().gameObject.name);
		Assert.Equal (-8, Pigs () [0].transform.position.x);
		spawner.speed = 1;
		spawner.spawn2 ();
		Play (7.9f);
		Assert.Single (Pigs ());
		Play (4.2f);
		Assert.Equal (3, Pigs ().Length);
		// FindObjectsOfType follows scene order, so index 0 is the pig added first.
		Assert.Equal (-3.9, Pigs () [0].transform.position.x, 0.1);
	}

	[Fact]
	public void ManGerakAndMoveWalk () {
		Load (-1);
		Add<Man> ().kiri = Add<Gerak> ().kiri = Add<Move> ().kiri = true;
		Add<Move> ().nilai = 2;
		Add<Man> ();
		Add<Gerak> ();
		Add<Move> ();
		Play (1);
		// Transforms come in Add order: Man, Gerak and Move with kiri, the Move with nilai 2, then
		// the plain three.
		Assert.Equal (new [] { -2.0, -2, -2, 0, 2, 2, 2 }, Object.FindObjectsOfType<Transform> ().Select (walker => System.Math.Round (walker.position.x, 3)));
	}

	[Theory]
	[InlineData (1, 9)]
	[InlineData (1, -9)]
	[InlineData (2, 9)]
	[InlineData (2, -9)]
	public void DraggedPigFollowsTheMouseAndFalls (int level, float x) {
		Load (level);
		Transform pig = Object.Instantiate (GameObject.Find ("1").GetComponent<Spawners> ().babi).transform;
		// Named as a pig spawned by lane 1 is.
		pig.gameObject.name = "1";
		Mouse (true, pig.position);
		Mouse (true, new Vector3 (1, 2, 0));
		Assert.Equal (1, pig.position.x, 0.1);
		Assert.False (pig.GetComponent<Collider2D> ().enabled);
		if (level == 2)
			Assert.True (pig.GetComponent<Pig2> ().siap);
		Mouse (false, pig.position);
		Assert.True (pig.GetComponent<Collider2D> ().enabled);
		Play (0.5f);
		Assert.True (pig.position.y < 1);
		// The view reaches 640 × 10/720 ≈ 8.89 units either side of x 0, so x ±9 is past its edge.
		pig.position.x = x;
		Play (0.02f);
		Assert.Empty (Pigs ());
		Play (8.1f);
		Assert.Equal (2, Pigs ().Length);
	}

	[Fact]
	public void FireLine3AndBalikTurnPigsRound () {
		Load (1);
		GameObject babi = GameObject.Find ("1").GetComponent<Spawners> ().babi;
		foreach (string place in new [] { "Fire", "Line3", "Balik", "Fire", "Line3", "Balik", "Line3" })
			Object.Instantiate (babi).transform.position = GameObject.Find (place).transform.position;
		Man[] pigs = Pigs ();
		for (int i = 0; i < 3; i++)
			pigs [i].kiri = true;
		// Only the last clone has siap set, and only the first three start with kiri.
		pigs [6].GetComponent<Pig1> ().siap = true;
		Play (0.02f);
		Assert.Equal (new [] { false, false, false, true, true, true }, Pigs ().Select (pig => pig.kiri));
		Assert.Equal (0, GM.instance.score);
	}

	[Fact]
	public void ForegroundStopsForAPig () {
		Load (-1);
		Rigidbody2D body = Add<Foreground> ().gameObject.AddComponent<Rigidbody2D> ();
		Add<Pig1> ();
		Play (0.02f);
		Assert.Equal (0, body.gravityScale);
		Assert.Contains ("Sukses", log.ToString ());
		Add<Collider2D> ();
		Play (0.02f);
		Assert.Equal (1, body.gravityScale);
	}

	[Fact]
	public void WukaStartStopsItsManOnceNotReady () {
		Load (-1);
		WukaStart wuka = Add<WukaStart> ();
		Man man = wuka.gameObject.AddComponent<Man> ();
		Add<Collider2D> ();
		Play (0.02f);
		Assert.True (wuka.SiapWuka && man.enabled);
		wuka.SiapWuka = false;
		Add<Collider2D> ();
		Play (0.02f);
		Assert.False (man.enabled);
	}

	[Fact]
	public void OnlyTheFirstGMStays () {
		Load (-1);
		GM first = Add<GM> ();
		Add<GM> ();
		Play (0.02f);
		Assert.Same (first, GM.instance);
		Assert.Single (Object.FindObjectsOfType<GM> ());
	}

	[Fact]
	public void IsVisibleFromTheCameraView () {
		Load (0);
		Renderer renderer = Add<Renderer> ();
		// Each case sits just inside or just past the 8.89 by 5 half-view plus half the unit-wide
		// box, that is 9.39 and 5.5.
		foreach (var (x, y, visible) in new [] { (9.3f, 5.4f, true), (9.5f, 0f, false), (-9.5f, 0f, false), (0f, 5.6f, false), (0f, -5.6f, false) }) {
			renderer.transform.position = new Vector3 (x, y, 0);
			Assert.Equal (visible, renderer.IsVisibleFrom (Camera.main));
		}
	}
}
