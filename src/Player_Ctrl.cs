/*
 * Each frame, uses the rear-left wheel's rpm to spin all four wheel meshes and to set engine pitch
 * and volume. It copies steer angles to the rear meshes only and zeroes every motor torque past an
 * rpm limit chosen by the shared static isAccel_B flag.
 */
using System;
using UnityEngine;

public class Player_Ctrl : UnityEngine.MonoBehaviour
{
	public static bool isAccel_B;

	public UnityEngine.WheelCollider Wheel_FL;

	public UnityEngine.WheelCollider Wheel_FR;

	public UnityEngine.WheelCollider Wheel_BL;

	public UnityEngine.WheelCollider Wheel_BR;

	public UnityEngine.GameObject Fork;

	public UnityEngine.Transform Wheel_FL_TR;

	public UnityEngine.Transform Wheel_FR_TR;

	public UnityEngine.Transform Wheel_BL_TR;

	public UnityEngine.Transform Wheel_BR_TR;

	public UnityEngine.Transform Wheel_B_Group;

	public float Motor_front_value;

	public float Motor_back_value;

	public float Brake_value;

	private float RPM_toROT;

	private void Awake()
	{
		RPM_toROT = 0f;
	}

	private void FixedUpdate()
	{
	}

	private void Start()
	{
		Player_Ctrl.isAccel_B = false;
		base.rigidbody.centerOfMass = new UnityEngine.Vector3(0f, -0.1f, -0.8f);
	}

	private void Update()
	{
		// Adds degrees per frame, not per second; for example, 100 rpm adds 5 degrees each frame.
		RPM_toROT += Wheel_BL.rpm * 0.05f;
		Wheel_BL_TR.localEulerAngles = new UnityEngine.Vector3(RPM_toROT, Wheel_BL.steerAngle, 0f);
		Wheel_BR_TR.localEulerAngles = new UnityEngine.Vector3(RPM_toROT, Wheel_BR.steerAngle, 0f);
		Wheel_FL_TR.localEulerAngles = new UnityEngine.Vector3(RPM_toROT, 0f, 0f);
		Wheel_FR_TR.localEulerAngles = new UnityEngine.Vector3(RPM_toROT, 0f, 0f);
		// At 100 rpm the pitch is 1.5 and the volume 0.4; at 0 rpm they are 1 and 0.2.
		base.audio.pitch = Wheel_BL.rpm * 0.005f + 1f;
		base.audio.volume = Wheel_BL.rpm * 0.002f + 0.2f;
		if (!Player_Ctrl.isAccel_B)
		{
			// Without isAccel_B, torque is cut above 150 forward or below -100 reverse; with it,
			// the cut comes beyond 50 in either direction.
			if (Wheel_BL.rpm > 150f || Wheel_BL.rpm < -100f)
			{
				Wheel_FL.motorTorque = 0f;
				Wheel_FR.motorTorque = 0f;
				Wheel_BL.motorTorque = 0f;
				Wheel_BR.motorTorque = 0f;
			}
		}
		if (Player_Ctrl.isAccel_B && (Wheel_BL.rpm > 50f || Wheel_BL.rpm < -50f))
		{
			Wheel_FL.motorTorque = 0f;
			Wheel_FR.motorTorque = 0f;
			Wheel_BL.motorTorque = 0f;
			Wheel_BR.motorTorque = 0f;
		}
		GC.Collect();
	}
}
