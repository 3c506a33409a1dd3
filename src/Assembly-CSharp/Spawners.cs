/*
 * Spawns pigs at this object's position, naming each after this spawner. Start picks a random
 * speed and calls spawn after a random delay; each spawn then waits another 8 seconds before
 * creating babi.
 */
using UnityEngine;
using System.Collections;

public class Spawners : MonoBehaviour {

	public static Spawners instance = null;

    public GameObject babi;  
	public GameObject Pig2;
	

	public bool jalan = false;
	 
	public string area; // utk mencek jika sudah ada atau belum babi di warp 
	public float timeDelay;
	public int speed;
	public bool freeze = true;
	IEnumerator Delays ()
	{
		yield return new WaitForSeconds (8);
		GameObject babiSpawn = Instantiate(babi);
		babiSpawn.name = gameObject.name;
		// The babi prefab needs a Man component for this speed to apply.
		babiSpawn.GetComponent<Man>().speed = speed;
		babiSpawn.transform.position = gameObject.transform.position;  
	}
	void Start()
	{
		area = gameObject.name;
		// Integer Random.Range excludes its maximum, so speed is 1, 2 or 3.
		speed = Random.Range (1,4);
		// Likewise an integer from 1 to 4, used as seconds.
		float waktu = Random.Range (1,5);
		Invoke ("spawn", waktu); 

	}
	public void spawn()
	{
    		   
		StartCoroutine (Delays());
			       
	}
	//Ini untuk Level 2
	public void spawn2()
	{
        
		// Only speed 2 creates a Pig2 at once; speeds 1 and 3 fall back to the delayed babi spawn.
		if (speed == 2) {
			GameObject LevelTwo = Instantiate (Pig2);
			LevelTwo.name = gameObject.name;     
			LevelTwo.GetComponent<Man> ().speed = speed;
			LevelTwo.transform.position = gameObject.transform.position;



		} else {
			spawn ();
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// area holds this spawner's own name, the same name given to every pig it creates.
		GameObject spawnCari = GameObject.Find (area);

		if (spawnCari == null) {


			GameObject spawnRespawn = GameObject.FindGameObjectWithTag("Spawn" + gameObject.name);
			spawnRespawn.GetComponent<Spawners> ().spawn ();


		}
	}
}
