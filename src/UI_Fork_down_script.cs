/*
 * Fork-lowering button: a press sends Down_Yes to Fork and starts Fork_Ceiling's audio. Release or
 * slide-off sends Down_No and stops that audio.
 */
using UnityEngine;

public class UI_Fork_down_script : MonoBehaviour {
	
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

		animation.Stop();
		animation.PlayQueued("Accel_B_ani_A");

		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);

		// Touch_Cancel and Touch_End both send Down_No, so however the touch ends, the fork gets
		// the stop message.
		Fork.transform.SendMessage("Down_Yes");

		audio.Play();

		Active = true;


		Fork_Ceiling.audio.Play();


	}
	
	void Touch_Stay () {
		
		if (Active) {

		}
		
	}
	
	void Touch_Moved () {
		
	}
	
	void Touch_Cancel () {
		
		Active = false;

		transform.localScale = new Vector3(0.9f,0.9f,1f);
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		
		Fork.transform.SendMessage("Down_No");


		Fork_Ceiling.audio.Stop();

	}
	
	void Touch_End () {

		Active = false;

		animation.Stop();
		animation.PlayQueued("Accel_B_ani_B");

		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		
		Fork.transform.SendMessage("Down_No");


		Fork_Ceiling.audio.Stop();

	}
}
