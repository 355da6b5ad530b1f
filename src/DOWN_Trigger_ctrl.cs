/// <summary>
/// Stops the fork from lowering while a Player-tagged collider is inside this trigger. It sets the
/// Fork object's Fork_ctrl down check to STOP on enter and back to ON on exit.
/// </summary>
public class DOWN_Trigger_ctrl : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Fork;

	private void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			Fork.GetComponent<Fork_ctrl>().down_forkCheck = DOWN_ForkCheck.Fork_DOWN_STOP;
		}
	}

	private void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			Fork.GetComponent<Fork_ctrl>().down_forkCheck = DOWN_ForkCheck.Fork_DOWN_ON;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
