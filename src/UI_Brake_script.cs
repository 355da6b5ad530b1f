/*
 * Brake pedal: Touch_Began and each stationary frame set brake torque 50 on all four wheels, and
 * motor torque is never changed. Release only changes the sprite, animation and sound, so the
 * brake torque of 50 stays until a pedal script overwrites it.
 */
using UnityEngine;

public class UI_Brake_script : MonoBehaviour {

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
		
		Wheel_FL.brakeTorque = 50;
		Wheel_FR.brakeTorque = 50;
		Wheel_BL.brakeTorque = 50;
		Wheel_BR.brakeTorque = 50;
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,255);

		audio.clip = Accel_sound;
		audio.volume = 0.9f;
		audio.pitch = 0.9f;
		audio.Play();

		animation.PlayQueued("Accel_A_ani_A");
	}
	
	void Touch_Stay () {
		
		Wheel_FL.brakeTorque = 50;
		Wheel_FR.brakeTorque = 50;
		Wheel_BL.brakeTorque = 50;
		Wheel_BR.brakeTorque = 50;

	}
	
	void Touch_Moved () {
		
	}
	
	/// <summary>
	/// Sliding off restores the look but leaves the torque and the press sound as they are.
	/// </summary>
	void Touch_Cancel () {
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);
		transform.localScale = new Vector3(1f,1f,1f);
	}
	
	void Touch_End () {
		
		animation.Stop();
		animation.PlayQueued("Accel_A_ani_B");

		transform.GetComponent<SpriteRenderer>().color = new Color32(230,230,230,255);

		audio.clip = Touch_out_sound_A;
		audio.volume = 0.2f;
		audio.pitch = 0.8f;
		audio.Play();
	}


}
