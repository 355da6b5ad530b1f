/*
 * Fork-raising counterpart of UI_Fork_down_script: a press sends Up_Yes to Fork and plays
 * Fork_Ceiling's audio. Release or slide-off sends Up_No and stops it.
 */
using UnityEngine;

public class UI_Fork_up_script : MonoBehaviour {
	
	public Transform Fork;
	private bool Active;

	public GameObject Fork_Ceiling;

	// Use this for initialization
	void Start () {
		Active = false;

	}
	
	// Update is called once per frame
	void Update () {

	}

	void Touch_Began () {

		Active = true;

		animation.Stop();
		animation.PlayQueued("Accel_B_ani_A");

		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
		
		Fork.transform.SendMessage("Up_Yes");

		audio.Play();

		Fork_Ceiling.audio.Play();
		
	}
	
	void Touch_Stay () {



	}
	
	void Touch_Moved () {
		
	}
	
	void Touch_Cancel () {


		Active = false;

		transform.localScale = new Vector3(0.9f,0.9f,1f);
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		
		// Cancel also sends Up_No, so sliding off the button stops the fork just as lifting the
		// finger does.
		Fork.transform.SendMessage("Up_No");


		Fork_Ceiling.audio.Stop();
	}
	
	void Touch_End () {


		Active = false;

		animation.Stop();
		animation.PlayQueued("Accel_B_ani_B");

		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		
		Fork.transform.SendMessage("Up_No");

		Fork_Ceiling.audio.Stop();

	}
}
