using UnityEngine;

/// <summary>
/// Touch target that accepts every touch message and does nothing.
/// </summary>
public class UI_null_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Touch_Began () {

	}
	void Touch_Stay () {

	}
	void Touch_Moved () {
		
	}
	void Touch_Cancel () {

	}
	void Touch_End () {
		
	}
}
