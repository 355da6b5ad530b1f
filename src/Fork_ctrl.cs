/// <summary>
/// Raises and lowers this object in local space. Up_Lift and Down_Lift move it by one 0.01 step,
/// and the Yes/No messages set hold flags that FixedUpdate turns into 0.007 per physics step. Each
/// direction moves only while its check enum is ON.
/// </summary>
public class Fork_ctrl : UnityEngine.MonoBehaviour
{
	public UP_ForkCheck up_forkCheck;

	public DOWN_ForkCheck down_forkCheck;

	private bool Up_Held;

	private bool Down_Held;

	private void Down_Lift()
	{
		if (down_forkCheck == DOWN_ForkCheck.Fork_DOWN_ON)
		{
			base.transform.Translate(0f, -0.01f, 0f);
		}
	}

	private void Down_No()
	{
		Down_Held = false;
	}

	private void Down_Yes()
	{
		Down_Held = true;
	}

	private void FixedUpdate()
	{
		// Both directions are tested every step, so holding up and down together nets zero
		// movement.
		if (Up_Held && up_forkCheck == UP_ForkCheck.Fork_UP_ON)
		{
			base.transform.Translate(0f, 0.007f, 0f);
		}
		if (Down_Held && down_forkCheck == DOWN_ForkCheck.Fork_DOWN_ON)
		{
			base.transform.Translate(0f, -0.007f, 0f);
		}
	}

	private void Start()
	{
		Up_Held = false;
		Down_Held = false;
	}

	private void Up_Lift()
	{
		if (up_forkCheck == UP_ForkCheck.Fork_UP_ON)
		{
			base.transform.Translate(0f, 0.01f, 0f);
		}
	}

	private void Up_No()
	{
		Up_Held = false;
	}

	private void Up_Yes()
	{
		Up_Held = true;
	}
}
