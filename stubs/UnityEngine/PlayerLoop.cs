// Stands in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class PlayerLoop {
	public static Action<int> builder;
	internal static List<GameObject> scene = new ();
	internal static int? levelToLoad;
	static float time;
	static List<(MonoBehaviour owner, float due, Action action)> waits = new ();
	static HashSet<MonoBehaviour> started = new ();
	static List<(Collider2D, Collider2D)> touching = new ();
	static GameObject dragged;
	static bool held;

	public static void LoadLevel (int index) {
		scene.Clear ();
		builder (index);
	}

	public static void Prefab (GameObject built) {
		scene.Remove (built);
	}

	public static void Frame (float deltaTime) {
		Time.deltaTime = deltaTime;
		time += deltaTime;
		foreach (MonoBehaviour behaviour in Live ())
			if (started.Add (behaviour))
				Call (behaviour, "Start");

		foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D> ()) {
			// Falls on each frame's deltaTime, not on Unity's fixed step.
			body.falling += 9.81f * body.gravityScale * deltaTime;
			body.transform.position.y -= body.falling * deltaTime;
		}

		var colliders = Object.FindObjectsOfType<Collider2D> ().Where (c => c.enabled).ToList ();
		// Any two enabled colliders that overlap form a trigger pair, with no Rigidbody2D or
		// trigger flag needed as Unity requires; each new pair sends OnTriggerEnter2D once to both
		// sides.
		var now = colliders.SelectMany ((a, i) => colliders.Skip (i + 1).Where (b => Overlap (a, b.transform.position, b.width, b.height)).Select (b => (a, b))).ToList ();
		foreach (var (a, b) in now.Except (touching)) {
			Send (a.gameObject, "OnTriggerEnter2D", b);
			Send (b.gameObject, "OnTriggerEnter2D", a);
		}
		touching = now;

		if (Input.leftButtonHeld && !held)
			dragged = colliders.Find (c => Overlap (c, Camera.main.ScreenToWorldPoint (Input.mousePosition), 0, 0))?.gameObject;
		held = Input.leftButtonHeld;
		Send (dragged, held ? "OnMouseDrag" : "OnMouseUp");
		if (!held)
			dragged = null;

		foreach (MonoBehaviour behaviour in Live ())
			if (started.Contains (behaviour))
				Call (behaviour, "Update");

		foreach (var wait in waits.FindAll (wait => wait.due <= time)) {
			waits.Remove (wait);
			if (scene.Contains (wait.owner.gameObject))
				wait.action ();
		}

		if (levelToLoad is int level) {
			levelToLoad = null;
			LoadLevel (level);
		}
	}

	static IEnumerable<MonoBehaviour> Live () {
		return Object.FindObjectsOfType<MonoBehaviour> ().Where (behaviour => behaviour.enabled && scene.Contains (behaviour.gameObject));
	}

	static bool Overlap (Collider2D collider, Vector3 point, float width, float height) {
		Vector3 offset = collider.transform.position - point;
		return Math.Abs (offset.x) * 2 <= collider.width + width && Math.Abs (offset.y) * 2 <= collider.height + height;
	}

	static void Send (GameObject target, string message, object argument = null) {
		if (scene.Contains (target))
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour> ())
				Call (behaviour, message, argument);
	}

	internal static void Call (MonoBehaviour behaviour, string message, object argument = null) {
		MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke (behaviour, method.GetParameters ().Length == 0 ? null : new [] { argument });
	}

	internal static void After (MonoBehaviour owner, float seconds, Action action) {
		waits.Add ((owner, time + seconds, action));
	}

	internal static void Step (MonoBehaviour owner, IEnumerator routine) {
		if (routine.MoveNext ())
			After (owner, (routine.Current as WaitForSeconds)?.seconds ?? 0, () => Step (owner, routine));
	}
}
