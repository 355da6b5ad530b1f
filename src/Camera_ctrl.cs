using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}

public class Camera_ctrl : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform MainCamera;

	public UnityEngine.Transform Look_at_point;

	public UnityEngine.Transform Cam_pivot_boxA;

	public UnityEngine.Transform Cam_pivot_boxB;

	public float pivotValue_A;

	public float pivotValue_B;

	public float pivotValue_C;

	private void Start()
	{
	}

	/// <summary>
	/// Pivot A sits pivotValue_A behind this object and faces it. Pivot B sits pivotValue_B to
	/// pivot A's left.
	/// </summary>
	private void FixedUpdate()
	{
		Cam_pivot_boxA.position = base.transform.position;
		Cam_pivot_boxA.position -= base.transform.forward * pivotValue_A;
		Cam_pivot_boxA.LookAt(base.transform);
		Cam_pivot_boxB.position = Cam_pivot_boxA.position;
		Cam_pivot_boxB.position -= Cam_pivot_boxA.right * pivotValue_B;
		// In FixedUpdate, deltaTime is the fixed step. At 0.02 s the factor is 1.06, which Lerp
		// clamps to 1, so the result equals pivot B's up times pivotValue_C.
		UnityEngine.Vector3 smoothedOffset = UnityEngine.Vector3.Lerp(MainCamera.position, Cam_pivot_boxB.up * pivotValue_C, UnityEngine.Time.deltaTime * 53f);
		MainCamera.position = Cam_pivot_boxB.position;
		MainCamera.position += smoothedOffset;
		// Aims at Look_at_point, not at the followed object.
		MainCamera.LookAt(Look_at_point);
	}
}
