/*
 * Sets this object's own gravity scale to zero when a Pig1 enters its trigger, and back to 1 for
 * any other collider.
 */
using UnityEngine;

public class Foreground : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{


		Pig1 p1 = collider.gameObject.GetComponent<Pig1> ();
		if (p1 != null) {
			gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
			Debug.Log ("Sukses");
		} else {
			gameObject.GetComponent<Rigidbody2D> ().gravityScale = 1;    
		}
	
	}
}
