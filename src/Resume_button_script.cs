/*
 * A pause-box button driven by the touch manager's messages. It stays untouchable until
 * Box_open_complete or Active_true enables its collider. On release it plays a sound and hides the
 * shared banner, and Touch_end_do_someting forwards Box_close to Pause_box.
 */
using UnityEngine;

public class Resume_button_script : MonoBehaviour {
	private bool isActive;
	
	public GameObject Pause_box;

	// Use this for initialization
	void Start () {
		// Starts untouchable: with its collider disabled, the touch manager's 2D raycast cannot
		// hit this button, so no touch messages reach it.
		isActive = false;
		collider2D.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void Box_open () {
		animation.PlayQueued("Quit_button_alpha_ani_A");
	}
	void Box_open_complete () {
		isActive = true;
		collider2D.enabled = true;
	}



	/// <summary>
	/// Disables input first, then stops any running clip so the queued fade-out clip starts at once
	/// instead of waiting behind it.
	/// </summary>
	void Box_close () {
		isActive = false;
		collider2D.enabled = false;
		animation.Stop();
		animation.PlayQueued("Quit_button_alpha_ani_B");
	}

	void Touch_Began () {
		if (isActive) {
			animation.Stop();
			animation.PlayQueued("Quit_button_scale_ani_A");
			transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
		}
	}
	
	void Touch_Stay () {
		
	}
	
	void Touch_Moved () {
		
	}
	
	void Touch_Cancel () {
		animation.Stop();
		// The scale animation was stopped part way, so the resting scale and dimmed tint are set
		// directly.
		transform.localScale = new Vector3(0.9626218f,0.7394428f,1.0f);
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,230);
	}
	
	void Touch_End () {
		animation.Stop();
		animation.PlayQueued("Quit_button_scale_ani_B");
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,230);
		audio.Play();

		Title_script.bannerView.Hide();

	}


	void Touch_end_do_someting () {
		Pause_box.transform.SendMessage("Box_close");
	}


	void Box_close_complete () {
		// Alpha 0 hides the sprite after the box has closed.
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,0);
	}



	void Active_false () {
		isActive = false;
		collider2D.enabled = false;
	}

	void Active_true () {
		isActive = true;
		collider2D.enabled = true;
	}
}
