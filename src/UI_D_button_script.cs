/*
 * Drive (forward) button paired with R_Button, where isActive true means forward is selected.
 * Releasing it while inactive sets Drive_Axis to 1, makes it active and sends False_Order to
 * R_Button. Receiving False_Order turns it off and sets Drive_Axis to -1.
 */
using UnityEngine;

public class UI_D_button_script : MonoBehaviour {
	public bool isActive;

	public GameObject R_Button;

	// Use this for initialization
	void Start () {
		isActive = true;
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
	}
	
	// Update is called once per frame
	void Update () {
	
	}




	/// <summary>
	/// When already active, a press only plays feedback; the gear change happens on release in
	/// Touch_End.
	/// </summary>
	void Touch_Began () {
		
		if (isActive) {
			animation.Stop();
			animation.PlayQueued("D_button_ani_C");
		}

		if (!isActive) {
			animation.Stop();
			animation.PlayQueued("D_button_ani_A");
			transform.GetComponent<SpriteRenderer>().color = new Color32(200,200,200,255);
		}

	}
	
	void Touch_Stay () {

	}
	
	void Touch_Moved () {

	}
	
	void Touch_Cancel () {

		if (isActive) {
			transform.localScale = new Vector3(0.8f,0.8f,1f);
		}

		if (!isActive) {
			transform.localScale = new Vector3(0.7f,0.7f,1f);
			transform.GetComponent<SpriteRenderer>().color = new Color32(150,150,150,255);
		}
		
	}
	
	void Touch_End () {

		if (isActive) {
			animation.Stop();
			animation.PlayQueued("D_button_ani_D");
		}
		
		if (!isActive) {
			animation.Stop();
			animation.PlayQueued("D_button_ani_B");
			transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);

			isActive = true;

			Touch_manager_script.Drive_Axis = 1;

			R_Button.transform.SendMessage("False_Order");

			audio.Play();
		}
	}
	
	/// <summary>
	/// Received by message from the paired button: after this, the pedal scripts multiply their
	/// torque by -1.
	/// </summary>
	void False_Order () {
		isActive = false;
		Touch_manager_script.Drive_Axis = -1;
		transform.GetComponent<SpriteRenderer>().color = new Color32(150,150,150,255);

		animation.PlayQueued("D_button_ani_E");
	}
}
