/*
 * Steering wheel. While touched, Touch_Position places Out_Cube, Center_Cube looks at it, and the
 * change in its forward y between moves turns Handle_Rot_Value, clamped to -7..7. Each frame the
 * back wheels steer by that value times 9. After release, the value eases back to 0 over half a
 * second.
 */
using UnityEngine;
using System;

public class UI_Handle_script : MonoBehaviour {
	
	public Transform Actor_Handle;
	public Transform Center_Cube;
	public Transform Out_Cube;
	public Transform Test_Cube;
	
	public WheelCollider BL;
	public WheelCollider BR;
	
	private float Ago_Value;
	private float Current_Value;
	private float Value_interval;
	
	private float Handle_Rot_Value;
	
	private float Clamped_Handle_Rot_Value;
	
	private Vector3 Center_Cube_Angle;
	
	private bool is_Touched;
	
	private float Lerp_X;
	
	private float AlphaTime;
	
	private float Steering_Value;
	// Use this for initialization
	void Start () {
		Handle_Rot_Value = 0;
		is_Touched = false;
		AlphaTime = 0;

	}
	
	void Update () {
		
		// Example: at the clamp limit of 7, the back wheels get 63 degrees and the handle sprite
		// is turned 840 degrees.
		Steering_Value = Handle_Rot_Value * 9f;
		
		BL.steerAngle = Steering_Value;
		BR.steerAngle = Steering_Value;
		
		
		if (is_Touched == false) {
			AlphaTime += Time.deltaTime;
			
			// Lerp_X holds the value at release, and AlphaTime*2 reaches 1 after 0.5 s. For
			// example, starting from 4, the value is 2 at 0.25 s and 0 from 0.5 s on.
			Handle_Rot_Value = Mathf.Lerp(Lerp_X, 0, AlphaTime * 2f);
			Actor_Handle.localEulerAngles = new Vector3 (0,0,Handle_Rot_Value * 120);
		}
	}
	
	void Touch_Began () {
		
		AlphaTime = 0;
		is_Touched = true;
		
		// A fixed z of 13 keeps the target at one depth, so LookAt follows the touch only in x and
		// y.
		Out_Cube.position = new Vector3(Touch_manager_script.Touch_Position.x, Touch_manager_script.Touch_Position.y, 13);
		Center_Cube.LookAt (Out_Cube.position);
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,60);


	}
	
	void Touch_Stay () {

		Out_Cube.position = new Vector3(Touch_manager_script.Touch_Position.x, Touch_manager_script.Touch_Position.y, 13);
		
	}
	
	void Touch_Moved () {
		
		if (is_Touched) {
			
			Out_Cube.position = new Vector3(Touch_manager_script.Touch_Position.x, Touch_manager_script.Touch_Position.y, 13);
			
			Ago_Value = Vector3.Normalize (Center_Cube.forward).y; //ago_value
			
			Center_Cube.LookAt (Out_Cube.position);
			
			Current_Value = Vector3.Normalize (Center_Cube.forward).y;
			
			Center_Cube_Angle = Center_Cube.localEulerAngles;
			
			// Only the size of the change in forward.y is used; the direction comes from comparing
			// Ago_Value with Current_Value.
			Value_interval =  Mathf.Abs (Mathf.Abs (Ago_Value) - Mathf.Abs (Current_Value));
			
			// A Center_Cube y angle near 90 or near 270 degrees picks the turn direction, and the
			// two bands invert each other; at any other angle the handle does not turn on this
			// move.
			if (Center_Cube_Angle.y < 95 && Center_Cube_Angle.y > 85) {
				
				if (Ago_Value > Current_Value) {
					
					Handle_Rot_Value -= Value_interval;
				}
				
				if (Ago_Value < Current_Value) {
					
					Handle_Rot_Value += Value_interval;
				}
				
			}
			
			if (Center_Cube_Angle.y < 275 && Center_Cube_Angle.y > 265) {
				
				if (Ago_Value > Current_Value) {
					
					Handle_Rot_Value += Value_interval;
				}
				
				if (Ago_Value < Current_Value) {
					
					Handle_Rot_Value -= Value_interval;
				}
				
			}

			Clamped_Handle_Rot_Value = Mathf.Clamp(Handle_Rot_Value, -7f, 7f);
			
			Handle_Rot_Value = Clamped_Handle_Rot_Value;
			
			Actor_Handle.localEulerAngles = new Vector3 (0,0,Clamped_Handle_Rot_Value * 120);

			Debug.Log (Handle_Rot_Value);
			
		}
		
	}
	
	void Touch_Cancel () {
		is_Touched = false;
		
		// Records the value at release so that Update lerps it back to 0 from here.
		Lerp_X = Handle_Rot_Value;
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,30);
	}
	
	void Touch_End () {
		is_Touched = false;
		
		Lerp_X = Handle_Rot_Value;
		
		transform.GetComponent<SpriteRenderer>().color = new Color32(255,255,255,30);
		
	}

}
