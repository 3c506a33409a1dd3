using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it changes nothing at runtime.
/// </summary>
public class Spirit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
