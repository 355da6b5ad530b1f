/// <summary>
/// A menu button that is inactive at Start. Box_open queues its fade-in, Box_open_complete or
/// Active_true enables its collider, and Box_close disables it and fades it out. Presses react only
/// while isActive. On release it plays a sound, and Touch_end_do_someting tells Question_box to
/// open.
/// </summary>
public class Quit_button_script : UnityEngine.MonoBehaviour
{
	private bool isActive;

	public UnityEngine.GameObject Question_box;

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
		// Stopping first makes the fade-out start now instead of waiting behind a clip that is
		// still playing.
		base.animation.Stop();
		base.animation.PlayQueued("Quit_button_alpha_ani_B");
	}

	private void Box_close_complete()
	{
		// Alpha 0 keeps the button fully transparent once the fade-out has ended.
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
		// Cancel snaps the scale and tint straight back to their resting values without animating.
		base.transform.localScale = new UnityEngine.Vector3(0.9626218f, 0.7394428f, 1f);
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(230, 230, 230, 230);
	}

	private void Touch_end_do_someting()
	{
		Question_box.transform.SendMessage("Box_open");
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
