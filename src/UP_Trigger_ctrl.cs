using UnityEngine;

/// <summary>
/// Trigger at the fork's upper limit; while the Player-tagged object is inside, lifting is blocked.
/// </summary>
public class UP_Trigger_ctrl : MonoBehaviour {

	public GameObject Fork;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag=="Player"){
			Fork.GetComponent<Fork_ctrl>().up_forkCheck=UP_ForkCheck.Fork_UP_STOP;
		}
	}
	
	/// <summary>
	/// Leaving the zone allows lifting again.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag=="Player"){
			Fork.GetComponent<Fork_ctrl>().up_forkCheck=UP_ForkCheck.Fork_UP_ON;
		}
	}
}
