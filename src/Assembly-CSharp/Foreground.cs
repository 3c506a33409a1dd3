using UnityEngine;

public class Foreground : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{


		Pig1 kolision = collider.gameObject.GetComponent<Pig1> ();
		if (kolision != null) {
			gameObject.GetComponent<Rigidbody2D> ().gravityScale = 0;
			Debug.Log ("Sukses");
		} else {
			gameObject.GetComponent<Rigidbody2D> ().gravityScale = 1;    
		}
	
	}
}
