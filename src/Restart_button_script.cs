/// <summary>
/// A button that is inactive at Start. Box_open shows it, Box_open_complete or Active_true enables
/// its collider, and Box_close hides it. It reacts to presses only while isActive, and
/// Touch_end_do_someting loads the scene ForkLift_Simulator_Game.
/// </summary>
public class Restart_button_script : UnityEngine.MonoBehaviour
{
	private bool isActive;

	private void Active_false()
	{
		isActive = false;
		base.collider2D.enabled = false;
	}

	private void Active_true()
	{
		isActive = true;
		base.collider2D.enabled = true;
	}

	private void Box_close()
	{
		isActive = false;
		base.collider2D.enabled = false;
		base.animation.Stop();
		// These are the Quit_button clip names, so this object's Animation must hold clips with
		// exactly these names.
		base.animation.PlayQueued("Quit_button_alpha_ani_B");
	}

	private void Box_close_complete()
	{
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(230, 230, 230, 0);
	}

	private void Box_open()
	{
		base.animation.PlayQueued("Quit_button_alpha_ani_A");
	}

	private void Box_open_complete()
	{
		isActive = true;
		base.collider2D.enabled = true;
	}

	private void Start()
	{
		isActive = false;
		base.collider2D.enabled = false;
	}

	private void Touch_Began()
	{
		// A press while inactive leaves the button's animation and colour unchanged.
		if (isActive)
		{
			base.animation.Stop();
			base.animation.PlayQueued("Quit_button_scale_ani_A");
			base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(255, 255, 255, 255);
		}
	}

	private void Touch_Cancel()
	{
		base.animation.Stop();
		base.transform.localScale = new UnityEngine.Vector3(0.9626218f, 0.7394428f, 1f);
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(230, 230, 230, 230);
	}

	private void Touch_end_do_someting()
	{
		// Loads by scene name, which must match a scene in the build settings.
		UnityEngine.Application.LoadLevel("ForkLift_Simulator_Game");
	}

	private void Touch_End()
	{
		base.animation.Stop();
		base.animation.PlayQueued("Quit_button_scale_ani_B");
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(230, 230, 230, 230);
		base.audio.Play();
	}

	private void Touch_Moved()
	{
	}

	private void Touch_Stay()
	{
	}

	private void Update()
	{
	}
}
