using UnityEngine;

public class Balik : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D collider)
	{


		Pig1 kolision = collider.gameObject.GetComponent<Pig1> ();

		if (kolision != null)
		{
			Man k = kolision.gameObject.GetComponent<Man> ();

			if (k.kiri) {
				k.kiri = false;

			}else {

				k.kiri = true;              
			}      
		}


	} 
}
