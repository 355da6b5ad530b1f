/*
 * Slow-drive pedal built like UI_Accel_A_script, but with a factor of 5 instead of 20 and a
 * release brake torque of 5. It keeps Player_Ctrl.isAccel_B true from Touch_Began until Touch_End
 * or Touch_Cancel, and plays the accel clip at half volume.
 */
using UnityEngine;

public class UI_Accel_B_script : MonoBehaviour {
	
	public WheelCollider Wheel_FL;
	public WheelCollider Wheel_FR;
	public WheelCollider Wheel_BL;
	public WheelCollider Wheel_BR;
	
	public AudioClip Touch_out_sound_A;
	public AudioClip Accel_sound;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	void Touch_Began () {
		
		Wheel_FL.brakeTorque = 0;
		Wheel_FR.brakeTorque = 0;
		Wheel_BL.brakeTorque = 0;
		Wheel_BR.brakeTorque = 0;
		
		// Example: with Drive_Axis at -1 after the D button's False_Order, each wheel gets -5.
		Wheel_FL.motorTorque = Touch_manager_script.Drive_Axis*5;
		Wheel_FR.motorTorque = Touch_manager_script.Drive_Axis*5;
		Wheel_BL.motorTorque = Touch_manager_script.Drive_Axis*5;
		Wheel_BR.motorTorque = Touch_manager_script.Drive_Axis*5;
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
		
		Debug.Log("Begin");
		animation.PlayQueued("Accel_B_ani_A");

		// UI_Accel_A_script's Touch_Began also clears this flag, so pressing the other pedal ends
		// this state even while this one is held.
		Player_Ctrl.isAccel_B = true;

		audio.clip = Accel_sound;
		audio.volume = 0.5f;
		audio.pitch = 1f;
		audio.Play();
	}
	
	void Touch_Stay () {
		
		Wheel_FL.motorTorque = Touch_manager_script.Drive_Axis*5;
		Wheel_FR.motorTorque = Touch_manager_script.Drive_Axis*5;
		Wheel_BL.motorTorque = Touch_manager_script.Drive_Axis*5;
		Wheel_BR.motorTorque = Touch_manager_script.Drive_Axis*5;
		
		Debug.Log("Stay");
	}
	
	void Touch_Moved () {
		
		Debug.Log("Moved");
	}
	
	/// <summary>
	/// Clears the flag here too, so sliding off the pedal ends the slow-drive state just as lifting
	/// the finger does.
	/// </summary>
	void Touch_Cancel () {
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		transform.localScale = new Vector3(1f,1f,1f);
		
		Wheel_FL.motorTorque = 0;
		Wheel_FR.motorTorque = 0;
		Wheel_BL.motorTorque = 0;
		Wheel_BR.motorTorque = 0;
		
		Wheel_FL.brakeTorque = 5;
		Wheel_FR.brakeTorque = 5;
		Wheel_BL.brakeTorque = 5;
		Wheel_BR.brakeTorque = 5;

		Player_Ctrl.isAccel_B = false;

		Debug.Log("Cancel");
	}
	
	void Touch_End () {

		// Stopping first makes the release animation start now instead of queueing behind the
		// press animation.
		animation.Stop();
		animation.PlayQueued("Accel_B_ani_B");

		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		
		Wheel_FL.motorTorque = 0;
		Wheel_FR.motorTorque = 0;
		Wheel_BL.motorTorque = 0;
		Wheel_BR.motorTorque = 0;
		
		Wheel_FL.brakeTorque = 5;
		Wheel_FR.brakeTorque = 5;
		Wheel_BL.brakeTorque = 5;
		Wheel_BR.brakeTorque = 5;

		Player_Ctrl.isAccel_B = false;

		audio.clip = Touch_out_sound_A;
		audio.volume = 0.2f;
		audio.pitch = 0.8f;
		audio.Play();
		
		Debug.Log("End");
	}


}
