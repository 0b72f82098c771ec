/*
 * Unity runs Start as a coroutine that cycles the three lights forever: green for 30 seconds,
 * yellow for 4, red for 30, so one loop lasts 64 seconds.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TrafficLightRealistic : MonoBehaviour
{
	public Light Red;

	public Light Green;

	public Light Yellow;

	public virtual IEnumerator Start()
	{
		Yellow.enabled = false;
		for (;;)
		{
			Green.enabled = true;
			Red.enabled = false;
			yield return new WaitForSeconds(30f);
			// Each switch turns the next light on before turning the current one off.
			Yellow.enabled = true;
			Green.enabled = false;
			yield return new WaitForSeconds(4f);
			Red.enabled = true;
			Yellow.enabled = false;
			yield return new WaitForSeconds(30f);
		}
	}

	public virtual void Main()
	{
	}
}
