/*
 * Stops the object's Man movement on a trigger entry once SiapWuka has been cleared after Start.
 */
using UnityEngine;

public class WukaStart : MonoBehaviour {
	public bool SiapWuka ;
	// Use this for initialization
	void Start () {
		SiapWuka = true;
	}


	void OnTriggerEnter2D ()
	{
		if (SiapWuka == false) {
			GetComponent<Man>().enabled = false;
		}

	}

}
