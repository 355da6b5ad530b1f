/*
 * Places the centre of mass 0.1 below the local origin and sets the sound volume to 0.3 times
 * speed while nothing is touching, so a speed of 2 gives 0.6. Impact sounds play on new collisions
 * only after 2 seconds.
 */
using System.Collections;
using UnityEngine;

public class Props_drum_script : UnityEngine.MonoBehaviour
{
	private bool isMove;

	private bool isLoaded;

	private void Awake()
	{
		base.rigidbody.centerOfMass = new UnityEngine.Vector3(0f, -0.1f, 0f);
	}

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
			base.audio.volume = base.rigidbody.velocity.magnitude * 0.3f;
		}
	}
}
