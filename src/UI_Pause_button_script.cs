/*
 * Pause button that, on release, opens the pause box, plays its sound, shows the banner held in
 * Title_script.bannerView and stops the vehicle. Start hides that same banner when the button
 * first loads. Pressing and releasing swap animation clips and tint the sprite, and Touch_Cancel
 * restores the 0.9 scale and the grey tint.
 */
using UnityEngine;

public class UI_Pause_button_script : MonoBehaviour {

	public GameObject Pause_box;
	public WheelCollider Wheel_BL;
	public WheelCollider Wheel_BR;
	public WheelCollider Wheel_FL;
	public WheelCollider Wheel_FR;
	// Use this for initialization
	void Start () {
		Title_script.bannerView.Hide();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Touch_Began () {		//ボタンを押されたときの処理
		
		animation.Stop();
		animation.PlayQueued("Accel_B_ani_A");
		
		transform.GetComponent<SpriteRenderer>().color=new Color32(255,255,255,255);						//ボタンの色変更
		
	}
	
	void Touch_Stay () {
		
	}

	void Touch_Moved () {		//押した位置が変わったときの処理
		
	}

	void Touch_Cancel () {				//ボタンから触れた指が外れたときの処理
		animation.Stop();							//一時的なアニメーションの終了
		transform.localScale=new Vector3(0.9f,0.9f,1);
		transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,255);						//ボタンの色変更
	}

	void Touch_End () {			//ボタンが押して話されたときの処理
		animation.Stop();
		animation.PlayQueued("Accel_B_ani_B");
		
		transform.GetComponent<SpriteRenderer>().color=new Color32(230,230,230,255);						//ボタンの色変更

		Pause_box.transform.SendMessage("Box_open");
		audio.Play();
		Title_script.bannerView.Show();//バナー広告の表示
		
		// Motor torque is zeroed on all four wheels and a brake torque of 10 is applied, so the
		// car stops driving while paused.
		Wheel_BL.motorTorque = 0;
		Wheel_BR.motorTorque = 0;
		Wheel_FL.motorTorque = 0;
		Wheel_FR.motorTorque = 0;
		
		Wheel_BL.brakeTorque = 10;
		Wheel_BR.brakeTorque = 10;
		Wheel_FL.brakeTorque = 10;
		Wheel_FR.brakeTorque = 10;
	}
}
