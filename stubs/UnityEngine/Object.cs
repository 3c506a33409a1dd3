// Stands in for the Unity engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object {

	public static void Destroy (Object obj) {
		// Removes at once and only whole GameObjects: passing a component does nothing, whereas
		// Unity destroys that component at the end of the frame.
		PlayerLoop.scene.Remove (obj as GameObject);
	}

	public static GameObject Instantiate (GameObject original) {
		GameObject copy = (GameObject) original.MemberwiseClone ();
		copy.name += "(Clone)";
		copy.components = original.components.Select (component => (Component) component.MemberwiseClone ()).ToList ();
		copy.components.ForEach (component => component.gameObject = copy);
		copy.transform = copy.GetComponent<Transform> ();
		PlayerLoop.scene.Add (copy);
		return copy;
	}

	public static T[] FindObjectsOfType<T> () where T : Object {
		return PlayerLoop.scene.SelectMany (o => o.components.OfType<T> ()).ToArray ();
	}
}

public class GameObject : Object {
	public string name;
	public string tag;
	public Transform transform;
	internal List<Component> components = new ();

	public GameObject (string name) {
		this.name = name;
		transform = AddComponent<Transform> ();
		PlayerLoop.scene.Add (this);
	}

	public T GetComponent<T> () where T : Component {
		return components.OfType<T> ().FirstOrDefault ();
	}

	public T AddComponent<T> () where T : Component, new () {
		// No Awake is called here, unlike Unity, which calls it during AddComponent.
		T component = new T { gameObject = this };
		components.Add (component);
		return component;
	}

	public static GameObject Find (string name) {
		return PlayerLoop.scene.Find (o => o.name == name);
	}

	public static GameObject FindGameObjectWithTag (string tag) {
		return PlayerLoop.scene.Find (o => o.tag == tag);
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T> ();
	}
}

public class Transform : Component {
	public Vector3 position;
}

public class Behaviour : Component {
	public bool enabled = true;
}

public class MonoBehaviour : Behaviour {

	public void Invoke (string methodName, float time) {
		PlayerLoop.After (this, time, () => PlayerLoop.Call (this, methodName));
	}

	public void StartCoroutine (IEnumerator routine) {
		PlayerLoop.Step (this, routine);
	}
}

public class Collider2D : Behaviour {
	public float width = 1, height = 1;
}

public class Rigidbody2D : Component {
	public float gravityScale = 1;
	internal float falling;
}

public class Renderer : Component {
	public Bounds bounds => new Bounds { center = transform.position, size = new Vector3 (1, 1, 1) };
}
