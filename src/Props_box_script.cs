/*
 * A rigidbody prop whose sound volume is 0.1 times its speed while no collision is ongoing. It
 * plays its sound on each new collision, but only after the Loaded coroutine has waited 2 seconds
 * from Start.
 */
using System.Collections;
using UnityEngine;

public class Props_box_script : UnityEngine.MonoBehaviour
{
	private bool isMove;

	private bool isLoaded;

	private IEnumerator Loaded()
	{
		yield return new WaitForSeconds(2f);
		isLoaded = true;
	}

	private void OnCollisionEnter()
	{
		isMove = false;
		if (isLoaded)
		{
			base.audio.Play();
		}
	}

	private void OnCollisionExit()
	{
		isMove = true;
	}

	private void OnCollisionStay()
	{
		isMove = false;
	}

	private void Start()
	{
		isMove = true;
		isLoaded = false;
		base.StartCoroutine("Loaded");
	}

	private void Update()
	{
		if (isMove)
		{
			base.audio.volume = base.rigidbody.velocity.magnitude * 0.1f;
		}
	}
}
