using UnityEngine;

public class Pig2 : MonoBehaviour {

	public bool bakar;

	private bool monkeyPatch;
	private bool monkeyPatch2;
	private bool monkeyPatch3;
	public bool siap;
	public float cepat= 2f;

	void OnMouseDrag()

	{

		if (!monkeyPatch) {
			GameObject spawnRespawn = GameObject.FindGameObjectWithTag ("Level 2 pig" + gameObject.name);
			spawnRespawn.GetComponent<Spawners>().spawn (); 

			monkeyPatch = true;
		}

		GetComponent<Collider2D>().enabled = false;


		Vector3 touchPosition = Input.mousePosition;
		touchPosition.z = 1;
		gameObject.transform.position= Camera.main.ScreenToWorldPoint(touchPosition);
		siap = true;



	}
	void OnMouseUp ()
	{
		monkeyPatch = false;
		GetComponent<Collider2D>().enabled = true;





		gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;

	}
	void Update()
	{
		if (gameObject.transform.position.x <= -9 || gameObject.transform.position.x>= 9 ) {
			if (!monkeyPatch2) {
				GameObject spawnRespawn2 = GameObject.FindGameObjectWithTag ("Level 2 pig" + gameObject.name);
				spawnRespawn2.GetComponent<Spawners> ().spawn ();

				monkeyPatch2 = true;
				Destroy (gameObject);
			}

		}

	}

	void OnTriggerEnter2D(Collider2D collider)
	{




	}

}
