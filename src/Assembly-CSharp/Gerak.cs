/*
 * Slides the object along x each frame by speed times deltaTime, toward negative x when kiri is
 * set and positive x otherwise.
 */
using UnityEngine;

public class Gerak : MonoBehaviour {
	public bool kiri;
	public int speed=2;


	// Update is called once per frame
	void Update () {
		if (kiri) {

			gameObject.GetComponent<Transform> ().position -= new Vector3 (Time.deltaTime * speed, 0, 0);

		}
		else {


			gameObject.GetComponent<Transform> ().position += new Vector3 (Time.deltaTime * speed, 0, 0);
		}
	}
}
