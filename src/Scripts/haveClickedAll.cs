/*
 * Raises the static haveClickedAllActive flag that lets colorLerp pulse unclicked objects. After
 * 0.1 seconds it records SharedState.hasBeenClicked into started.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class haveClickedAll : MonoBehaviour
{
	[NonSerialized]
	public static int started;

	[NonSerialized]
	public static bool haveClickedAllActive;

	public virtual IEnumerator Start()
	{
		haveClickedAllActive = true;
		yield return new WaitForSeconds(0.1f);
		started = SharedState.hasBeenClicked;
	}
}
