/*
 * One half of a two-button selector. Releasing it while inactive makes it active, sends
 * False_Order to D_Button and plays a sound. Touches while it is already active only play the C
 * and D clips and change nothing. False_Order is the reverse path: it greys the button, clears
 * isActive and queues clip E.
 */
using UnityEngine;

public class UI_R_button_script : MonoBehaviour {
	
	public bool isActive;
	public GameObject D_Button;

	// Use this for initialization
	void Start () {
		// Starts inactive, so the first completed press runs the activating branch in Touch_End.
		isActive = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Touch_Began () {		//ボタンを押されたときの処理

		if(isActive){
			animation.Stop();
			animation.PlayQueued("D_button_ani_C");
		}
		// Nothing in Touch_Began changes isActive, so exactly one of the two branches runs.
		if(!isActive){
			animation.Stop();
			animation.PlayQueued("D_button_ani_A");
			
			transform.GetComponent<SpriteRenderer>().color=new Color32(200,200,200,255);						//ボタンの色変更
		}
	}
	
	void Touch_Stay () {
	}

	void Touch_Moved () {		//押した位置が変わったときの処理
	}

	/// <summary>
	/// Cancel snaps back to the resting scale: 0.8 when active, or 0.7 with the dim 150 grey when
	/// inactive.
	/// </summary>
	void Touch_Cancel () {				//ボタンから触れた指が外れたときの処理
		if(isActive){
			transform.localScale=new Vector3(0.8f,0.8f,1);
		}
		if(!isActive){
			transform.localScale=new Vector3(0.7f,0.7f,1);
			transform.GetComponent<SpriteRenderer>().color=new Color32(150,150,150,255);						//ボタンの色変更
		}
	}

	void Touch_End () {			//ボタンが押して話されたときの処理
		if(isActive){
			animation.Stop();
			animation.PlayQueued("D_button_ani_D");
		}
		if(!isActive){
			animation.Stop();
			animation.PlayQueued("D_button_ani_B");

			transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,255);						//ボタンの色変更
			isActive = true;
			D_Button.transform.SendMessage("False_Order");
			audio.Play();
		}
	}

	void False_Order(){
		isActive = false;
		transform.GetComponent<SpriteRenderer>().color=new Color32(150,150,150,255);						//ボタンの色変更
		animation.PlayQueued("D_button_ani_E");
	}
}
