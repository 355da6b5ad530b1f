using UnityEngine;

/// <summary>
/// Full-screen fade that plays once on start and then switches itself off.
/// </summary>
public class Zet_black_screen_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		animation.PlayQueued("Zet_black_screen_ani_A");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Clear to alpha 0 before deactivating so it does not show if it is enabled again.
	/// </summary>
	void Alpha(){
		GetComponent<SpriteRenderer>().color = new Color32(255,255,255,0);
		gameObject.SetActive(false);
	}
}
