/*
 * Forward pedal. While touched, it releases the brakes on all four wheel colliders and applies
 * motor torque of Drive_Axis times 20, so 20 forward or -20 in reverse. On release or slide-off it
 * zeroes the torque and applies brake torque 10. Touch_Began also clears Player_Ctrl.isAccel_B,
 * the flag UI_Accel_B_script sets.
 */
using UnityEngine;

public class UI_Accel_A_script : MonoBehaviour {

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
	
	
	
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Brakes are cleared first, because otherwise the brake torque of 10 left by Touch_End or
	/// Touch_Cancel would work against the motor.
	/// </summary>
	void Touch_Began () {
		
		Wheel_FL.brakeTorque = 0;
		Wheel_FR.brakeTorque = 0;
		Wheel_BL.brakeTorque = 0;
		Wheel_BR.brakeTorque = 0;
		
		Wheel_FL.motorTorque = Touch_manager_script.Drive_Axis*20;
		Wheel_FR.motorTorque = Touch_manager_script.Drive_Axis*20;
		Wheel_BL.motorTorque = Touch_manager_script.Drive_Axis*20;
		Wheel_BR.motorTorque = Touch_manager_script.Drive_Axis*20;
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);
		
		Debug.Log("Begin");
		animation.PlayQueued("Accel_A_ani_A");

		audio.clip = Accel_sound;
		audio.volume = 1f;
		audio.pitch = 1f;
		audio.Play();

		Player_Ctrl.isAccel_B = false;
	}
	
	void Touch_Stay () {
		
		// Torque is set again on every stationary frame, so a Drive_Axis change made by the D
		// button while this pedal is held takes effect.
		Wheel_FL.motorTorque = Touch_manager_script.Drive_Axis*20;
		Wheel_FR.motorTorque = Touch_manager_script.Drive_Axis*20;
		Wheel_BL.motorTorque = Touch_manager_script.Drive_Axis*20;
		Wheel_BR.motorTorque = Touch_manager_script.Drive_Axis*20;
		
		Debug.Log("Stay");
	}
	
	void Touch_Moved () {
		
		Debug.Log("Moved");
	}
	
	/// <summary>
	/// Unlike Touch_End, this leaves the current animation and audio running and resets the scale
	/// directly.
	/// </summary>
	void Touch_Cancel () {
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		Wheel_FL.motorTorque = 0;
		Wheel_FR.motorTorque = 0;
		Wheel_BL.motorTorque = 0;
		Wheel_BR.motorTorque = 0;
		
		Wheel_FL.brakeTorque = 10;
		Wheel_FR.brakeTorque = 10;
		Wheel_BL.brakeTorque = 10;
		Wheel_BR.brakeTorque = 10;
		
		transform.localScale = new Vector3(1f,1f,1f);
		
		Debug.Log("Cancel");
	}
	
	void Touch_End () {
		
		animation.Stop();
		animation.PlayQueued("Accel_A_ani_B");

		Wheel_FL.motorTorque = 0;
		Wheel_FR.motorTorque = 0;
		Wheel_BL.motorTorque = 0;
		Wheel_BR.motorTorque = 0;
		
		Wheel_FL.brakeTorque = 10;
		Wheel_FR.brakeTorque = 10;
		Wheel_BL.brakeTorque = 10;
		Wheel_BR.brakeTorque = 10;
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		
		// Switches the one AudioSource to the release clip, quieter and lower in pitch.
		audio.clip = Touch_out_sound_A;
		audio.volume = 0.2f;
		audio.pitch = 0.8f;
		audio.Play();
		
		Debug.Log("End");
	}
}
