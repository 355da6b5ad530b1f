/// <summary>
/// Places the rigidbody's centre of mass 0.1 below its local origin.
/// </summary>
public class Props_manager : UnityEngine.MonoBehaviour
{
	private void Awake()
	{
		base.rigidbody.centerOfMass = new UnityEngine.Vector3(0f, -0.1f, 0f);
	}
}
