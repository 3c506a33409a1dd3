// Stands in for the Unity engine.
using System;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) {
		return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator - (Vector3 a, Vector3 b) {
		return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
	}
}

public class Camera : Behaviour {
	/// <summary>
	/// A fixed 1280 by 720 screen showing 5 world units above and below the camera; Unity uses the
	/// real screen size and camera settings.
	/// </summary>
	internal const float width = 1280, height = 720, unit = 2 * 5 / height;

	public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ();

	public Vector3 ScreenToWorldPoint (Vector3 position) {
		return transform.position + new Vector3 ((position.x - width / 2) * unit, (position.y - height / 2) * unit, position.z);
	}

	public Vector3 WorldToScreenPoint (Vector3 position) {
		Vector3 offset = position - transform.position;
		return new Vector3 (offset.x / unit + width / 2, offset.y / unit + height / 2, offset.z);
	}
}

public struct Bounds {
	public Vector3 center, size;
}

public struct Plane {
	internal Vector3 normal;
	internal float distance;

	internal Plane (float x, float y, float distance) {
		normal = new Vector3 (x, y, 0);
		this.distance = distance;
	}
}

public static class GeometryUtility {

	public static Plane[] CalculateFrustumPlanes (Camera camera) {
		Vector3 low = camera.ScreenToWorldPoint (new Vector3 (0, 0, 0));
		Vector3 high = camera.ScreenToWorldPoint (new Vector3 (Camera.width, Camera.height, 0));
		// Only four side planes, with z ignored; Unity returns six, including near and far.
		return new [] { new Plane (1, 0, -low.x), new Plane (-1, 0, high.x), new Plane (0, 1, -low.y), new Plane (0, -1, high.y) };
	}

	public static bool TestPlanesAABB (Plane[] planes, Bounds bounds) {
		foreach (Plane plane in planes) {
			Vector3 n = plane.normal, c = bounds.center, s = bounds.size;
			float reach = (Math.Abs (n.x * s.x) + Math.Abs (n.y * s.y)) / 2;
			if (n.x * c.x + n.y * c.y + plane.distance + reach < 0)
				return false;
		}
		return true;
	}
}

public static class Time {
	public static float deltaTime;
}

public static class Input {
	public static Vector3 mousePosition;
	public static bool leftButtonHeld;
}

public static class Debug {

	public static void Log (object message) {
		Console.WriteLine (message);
	}
}

public static class Random {
	static System.Random random = new ();

	public static int Range (int min, int max) {
		if (new System.Diagnostics.StackFrame (1).GetMethod ().IsConstructor)
			throw new InvalidOperationException ();
		return random.Next (min, max);
	}
}

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds (float seconds) {
		this.seconds = seconds;
	}
}

public static class Application {

	public static void LoadLevel (int index) {
		PlayerLoop.levelToLoad = index;
	}
}
