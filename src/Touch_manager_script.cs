/*
 * Routes touches to UI objects. On a touch's Began phase it raycasts from UI_camera into 2D
 * colliders, stores the hit object in Hit_name under the finger id, and sends it Touch_Began. In
 * later phases it raycasts again and sends Touch_Moved, Touch_Stay or Touch_End only while the
 * finger is still over an object with the same name. Otherwise Moved and Stationary send
 * Touch_Cancel, and Ended sends nothing. It also publishes Touch_Position for the steering area
 * and holds the shared Drive_Axis.
 */
using UnityEngine;

public class Touch_manager_script : MonoBehaviour {
	/// <summary>
	/// Direction multiplier that the pedal scripts apply to motor torque: 1 means forward, and the
	/// D button script sets it to -1 or back to 1.
	/// </summary>
	public static int Drive_Axis;

	public Camera UI_camera;
	/// <summary>
	/// Indexed by finger id, so the array needs at least as many entries as simultaneous touches.
	/// </summary>
	public GameObject[] Hit_name;
	
	/// <summary>
	/// World-space point of the latest Began, Moved or Stationary touch over UI_handle_touch_area,
	/// read by UI_Handle_script.
	/// </summary>
	public static Vector3 Touch_Position;
	
	// Use this for initialization
	void Start () {
		Drive_Axis = 1;

	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				int finger_id = Input.GetTouch(i).fingerId;
				
				if (Input.GetTouch(i).phase == TouchPhase.Began ) {
					
					Ray cast_ray = UI_camera.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit2D Cast_hit = Physics2D.Raycast(cast_ray.origin, cast_ray.direction);

					// Records which object the touch started on, none where the ray hits nothing;
					// later phases compare against it by name.
					Hit_name[finger_id] = Cast_hit.collider == null ? null : Cast_hit.collider.gameObject;
					if (Hit_name[finger_id] == null) {
						continue;
					}

					Debug.Log(Hit_name[finger_id]);

					if (Cast_hit.collider.name == "UI_handle_touch_area") {
						Touch_Position = UI_camera.ScreenToWorldPoint(Input.GetTouch(i).position);
					}
			
					Hit_name[finger_id].transform.SendMessage("Touch_Began");
				}
				
				if (Input.GetTouch(i).phase == TouchPhase.Moved && Hit_name[finger_id] != null) {
					
					Ray cast_ray = UI_camera.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit2D Cast_hit = Physics2D.Raycast(cast_ray.origin, cast_ray.direction);
			
					// Targets are matched by name, not by reference, so two objects with the same
					// name count as the same target.
					if (Cast_hit.transform != null && Cast_hit.transform.name == Hit_name[finger_id].transform.name) {
						if (Cast_hit.collider.name == "UI_handle_touch_area") {
							Touch_Position = UI_camera.ScreenToWorldPoint(Input.GetTouch(i).position);
						}
						Hit_name[finger_id].transform.SendMessage("Touch_Moved");
					} else {
						Hit_name[finger_id].transform.SendMessage("Touch_Cancel");
					}
				}
				
				
				if (Input.GetTouch(i).phase == TouchPhase.Stationary && Hit_name[finger_id] != null) {
					
					Ray cast_ray = UI_camera.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit2D Cast_hit = Physics2D.Raycast(cast_ray.origin, cast_ray.direction);
					
					if (Cast_hit.transform != null && Cast_hit.transform.name == Hit_name[finger_id].transform.name) {
						if (Cast_hit.collider.name == "UI_handle_touch_area") {
							Touch_Position = UI_camera.ScreenToWorldPoint(Input.GetTouch(i).position);
						}
						Hit_name[finger_id].transform.SendMessage("Touch_Stay");
					} else {
						Hit_name[finger_id].transform.SendMessage("Touch_Cancel");
					}
				}
				
				
				// A finger lifted away from its target gets neither Touch_End nor Touch_Cancel,
				// and its Hit_name entry stays until that finger id begins again.
				if (Input.GetTouch(i).phase == TouchPhase.Ended && Hit_name[finger_id] != null) {
					
					Ray cast_ray = UI_camera.ScreenPointToRay(Input.GetTouch(i).position);
					RaycastHit2D Cast_hit = Physics2D.Raycast(cast_ray.origin, cast_ray.direction);
					
					if (Cast_hit.transform != null && Cast_hit.transform.name == Hit_name[finger_id].transform.name) {
						Hit_name[finger_id].transform.SendMessage("Touch_End");
					}
				}
			}
		}
	}
}
