/*
 * Walking movement for spawned pigs: each frame the object shifts along x by speed × deltaTime,
 * left when kiri is true.
 */
using UnityEngine;




public class Man : MonoBehaviour {

    /// <summary>
    /// Toggled by the Balik, Fire and Line3 triggers to reverse direction.
    /// </summary>
    public bool kiri; 
    /// <summary>
    /// Overwritten by Spawners with its random speed.
    /// </summary>
    public int  speed = 2;  
    public string area;
    

    // Update is called once per frame
    void Update () {
  
		if (kiri) {  
                      
				gameObject.GetComponent<Transform> ().position -= new Vector3 (Time.deltaTime * speed, 0, 0);
             
        } 
        else{
			
			gameObject.GetComponent<Transform>().position += new Vector3(Time.deltaTime * speed, 0, 0);
        }
        
    
        }

	


}
