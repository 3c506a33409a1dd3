/*
 * Trigger callback with an empty body, so entering colliders cause no effect.
 */
using UnityEngine;

public class Batas : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{

	}


}
