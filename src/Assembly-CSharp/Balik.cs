/*
 * Reverses any Pig1 object entering this trigger by toggling the kiri flag on its Man component.
 */
using UnityEngine;

public class Balik : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{


		Pig1 p1 = collider.gameObject.GetComponent<Pig1> ();

		if (p1 != null)
		{
			Man k = p1.gameObject.GetComponent<Man> ();

			if (k.kiri) {
				k.kiri = false;

			}else {

				k.kiri = true;              
			}      
		}


	} 
}
