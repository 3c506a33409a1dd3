/*
 * Scores and removes pigs the player has dragged in, and turns other pigs back by toggling their
 * Man.kiri.
 */
using UnityEngine;

public class Fire : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{
	
		Pig1 p1 = collider.gameObject.GetComponent<Pig1> ();

		if (p1 != null)
		{

			
			// siap is set by Pig1.OnMouseDrag, so only a pig that has been picked up scores here.
			if (p1.siap == true) {
				GM.instance.JmlScore ();
				Destroy (p1.gameObject);
            
            
			} 

			else if (p1.gameObject.GetComponent<Man>().kiri==true) {
				p1.gameObject.GetComponent<Man> ().kiri = false;
			}
			else if ( p1.gameObject.GetComponent<Man> ().kiri == false) {
				p1.gameObject.GetComponent<Man> ().kiri = true;
			}
        }




    }
}
