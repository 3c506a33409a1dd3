/*
 * Loads the scene at build index 1 on mouse release after a press on this object, and logs a
 * message.
 */
using UnityEngine;
using UnityEngine.UI;

public class menuScene : MonoBehaviour {

	public Button buttplay;
	// Use this for initialization
	void Start () {
		buttplay = buttplay.GetComponent<Button>();
	}


	public void OnMouseUp()
	{
		Application.LoadLevel (1);
		Debug.Log ("Gas");
	}

}
