/*
 * Confirmation box shown over the pause menu. Opening sends Active_false to the Resume, Restart
 * and Quit buttons and plays the opening clip. Box_open_complete then enables Yes and No and makes
 * the box, both buttons and the question sprite opaque. Closing reverses this: Yes and No get
 * Box_close, the closing clip runs, and Box_close_complete hides every sprite with zero alpha
 * before sending Active_true back to the three pause buttons.
 */
using UnityEngine;

public class UI_question_box_script : MonoBehaviour {

	public GameObject Yes_button;
	public GameObject No_button;
	public GameObject Question_ment;
	public GameObject Resume_button;
	public GameObject Restart_button;
	public GameObject Quit_button;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Box_open(){
		animation.PlayQueued("Question_box_ani_A");
		Resume_button.transform.SendMessage("Active_false");
		Restart_button.transform.SendMessage("Active_false");
		Quit_button.transform.SendMessage("Active_false");
	}
	void Box_open_complete(){

		Yes_button.transform.SendMessage("Box_open_complete");
		No_button.transform.SendMessage("Box_open_complete");
		transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,255);
		Yes_button.transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,255);
		No_button.transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,255);
		Question_ment.transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,255);
	}

	void Box_close(){
		Yes_button.transform.SendMessage("Box_close");
		No_button.transform.SendMessage("Box_close");
		// Stop first, so the closing clip starts at once rather than queuing behind the opening
		// one.
		animation.Stop();
		animation.PlayQueued("Question_box_ani_B");
	}
	void Box_close_complete(){
		transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,0);
		Yes_button.transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,0);
		No_button.transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,0);
		Question_ment.transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,0);
		Resume_button.transform.SendMessage("Active_true");
		Restart_button.transform.SendMessage("Active_true");
		Quit_button.transform.SendMessage("Active_true");
	}
}
