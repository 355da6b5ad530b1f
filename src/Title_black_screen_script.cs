using UnityEngine;

/// <summary>
/// Receives Full_alpha and Zero_alpha as messages, at the ends of the fade animations.
/// </summary>
public class Title_black_screen_script : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Out
	void Full_alpha() {
		GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
		// Scene change happens only after the screen is fully opaque, hiding the load.
		Application.LoadLevel("ForkLift_Simulator_Game");
	}

	//In
	void Zero_alpha() {
		GetComponent<SpriteRenderer>().color = new Color32(255,255,255,0);
	}
}
