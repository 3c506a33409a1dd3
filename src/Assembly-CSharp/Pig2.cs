/*
 * Draggable pig behaving like Pig1, except that replacements come from the Spawners tagged "Level
 * 2 pig" plus this object's name.
 */
using UnityEngine;

public class Pig2 : MonoBehaviour {

	public bool bakar;

	private bool dragging;
	private bool offScreen;
	private bool monkeyPatch3;
	public bool siap;
	public float cepat= 2f;

	void OnMouseDrag()

	{

		// Runs once per pick-up; dragging is cleared again only in OnMouseUp.
		if (!dragging) {
			GameObject spawnRespawn = GameObject.FindGameObjectWithTag ("Level 2 pig" + gameObject.name);
			spawnRespawn.GetComponent<Spawners>().spawn (); 

			dragging = true;
		}

		GetComponent<Collider2D>().enabled = false;


		Vector3 touchPosition = Input.mousePosition;
		// Sets the distance from the camera that ScreenToWorldPoint uses for the cursor point.
		touchPosition.z = 1;
		gameObject.transform.position= Camera.main.ScreenToWorldPoint(touchPosition);
		siap = true;



	}
	void OnMouseUp ()
	{
		dragging = false;
		GetComponent<Collider2D>().enabled = true;





		// The pig falls from wherever it was released.
		gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;

	}
	void Update()
	{
		// Beyond x = ±9 a replacement is requested before this pig is destroyed.
		if (gameObject.transform.position.x <= -9 || gameObject.transform.position.x>= 9 ) {
			if (!offScreen) {
				GameObject spawnRespawn2 = GameObject.FindGameObjectWithTag ("Level 2 pig" + gameObject.name);
				spawnRespawn2.GetComponent<Spawners> ().spawn ();

				offScreen = true;
				Destroy (gameObject);
			}

		}

	}

	void OnTriggerEnter2D(Collider2D collider)
	{




	}

}
