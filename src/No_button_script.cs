/// <summary>
/// A dialog button whose 2D collider is on only between Box_open_complete and Box_close. Pressing
/// it plays one scale clip and turns it full white. Releasing it plays the other clip, restores the
/// 230 grey tint and plays a sound. Touch_end_do_something tells Question_box to close.
/// </summary>
public class No_button_script : UnityEngine.MonoBehaviour
{
	private bool isActive;

	public UnityEngine.GameObject Question_box;

	private void Box_close()
	{
		isActive = false;
		base.collider2D.enabled = false;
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
		// Stop clears the current clip so the queued press animation starts at once instead of
		// waiting behind it.
		base.animation.Stop();
		base.animation.PlayQueued("Yes_button_scale_ani_A");
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(255, 255, 255, 255);
	}

	private void Touch_Cancel()
	{
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(230, 230, 230, 255);
		base.transform.localScale = new UnityEngine.Vector3(1.882532f, -1.137242f, 1f);
	}

	private void Touch_end_do_something()
	{
		Question_box.transform.SendMessage("Box_close");
	}

	private void Touch_End()
	{
		base.animation.Stop();
		base.animation.PlayQueued("Yes_button_scale_ani_B");
		base.transform.GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color32(230, 230, 230, 255);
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
