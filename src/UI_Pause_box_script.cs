/*
 * Runs the pause box's open and close cycle and passes each phase to its three buttons by
 * SendMessage. Box_open and Box_close also reach the black screen, but the completion phases go to
 * the buttons only. Box_close_complete hides the box by setting its sprite alpha to zero.
 */
using UnityEngine;

public class UI_Pause_box_script : MonoBehaviour {
	
	public GameObject Resume_button;
	public GameObject Restart_button;
	public GameObject Quit_button;
	public GameObject Black_screen;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Box_open(){
		animation.PlayQueued("Pause_box_scale_ani_A");
		Resume_button.transform.SendMessage("Box_open");
		Restart_button.transform.SendMessage("Box_open");
		Quit_button.transform.SendMessage("Box_open");
		Black_screen.transform.SendMessage("Box_open");
	}

	void Box_open_complete(){
		Resume_button.transform.SendMessage("Box_open_complete");
		Restart_button.transform.SendMessage("Box_open_complete");
		Quit_button.transform.SendMessage("Box_open_complete");
	}

	void Box_close(){
		Resume_button.transform.SendMessage("Box_close");
		Restart_button.transform.SendMessage("Box_close");
		Quit_button.transform.SendMessage("Box_close");
		Black_screen.transform.SendMessage("Box_close");

		// Stop first, so the closing clip starts at once instead of queuing behind a clip that is
		// still playing.
		animation.Stop();
		animation.PlayQueued("Pause_box_scale_ani_B");
	}

	void Box_close_complete(){
		transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,0);
	}
}
