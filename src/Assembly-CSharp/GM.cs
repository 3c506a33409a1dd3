/*
 * Keeps the score and shows it on a UI Text; other scripts reach it through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class GM : MonoBehaviour {

	public static GM instance = null;

	public Text TextScore;
	public int score;
	public GameObject Pig1;
    public GameObject Wuka;
    public GameObject WukaStart;
	public GameObject Master;
	public int luck;
    public int jatuh;
    public int mati;
    
	// Use this for initialization
	void Start () {
		// The first GM to run Start becomes the singleton and later copies destroy their own
		// GameObject; until then instance is null.
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);

		}


	}

	public void JmlScore ()
	{

		// Each call adds 10 and rewrites the label, e.g. a score of 20 becomes "Score: 30".
		score = score + 10;
		TextScore.text = "Score: " + score;
	}


}
