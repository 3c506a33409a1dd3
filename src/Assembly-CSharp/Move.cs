/*
 * Moves along x like Man, but only while nilai is below 2; at 2 or more the object stays still.
 */
using UnityEngine;

public class Move : MonoBehaviour {
	public bool kiri;
	public int speed=2;
	public int random;
	public int nilai;
    
    void start()
	{

	}

	void Update () {
		if ( nilai  <2 ) 
		{
			
			if (kiri ) {
				gameObject.GetComponent<Transform> ().position -= new Vector3 (Time.deltaTime * speed, 0, 0);
			}
	
				else {
			
			
					
				gameObject.GetComponent<Transform> ().position += new Vector3 (Time.deltaTime * speed, 0, 0);
				}
			}
		}

    }
