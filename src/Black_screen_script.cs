/// <summary>
/// An overlay that keeps its 2D collider off until Box_open, which enables it and queues one fade
/// clip; Box_close queues the other clip and disables it.
/// </summary>
public class Black_screen_script : UnityEngine.MonoBehaviour
{
	private void Start()
	{
		base.collider2D.enabled = false;
	}

	private void Update()
	{
	}

	private void Box_open()
	{
		base.collider2D.enabled = true;
		base.animation.PlayQueued("Black_screen_alpha_ani_A");
	}

	private void Box_close()
	{
		base.animation.PlayQueued("Black_screen_alpha_ani_B");
		base.collider2D.enabled = false;
	}

	private void Touch_Began()
	{
	}

	private void Touch_Stay()
	{
	}

	private void Touch_Moved()
	{
	}

	private void Touch_Cancel()
	{
	}

	private void Touch_End()
	{
	}
}
