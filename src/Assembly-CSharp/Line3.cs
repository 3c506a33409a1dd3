/*
 * Destroys a Pig1 that enters after being dragged (siap set), without scoring; an undragged pig
 * has its Man.kiri toggled so it turns back.
 */
using UnityEngine;

public class Line3 : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{


		Pig1 p1 = collider.gameObject.GetComponent<Pig1> ();


		if (p1 != null)
		{
 

			if (p1.siap == true) {
			
				Destroy (p1.gameObject);


			}
		
			else if (p1.gameObject.GetComponent<Man>().kiri==true) {
				p1.gameObject.GetComponent<Man> ().kiri = false;
			}
			else {
				p1.gameObject.GetComponent<Man> ().kiri = true;
			}
		
		}   
	}
}
