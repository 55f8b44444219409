/*
 * Shows the object's name in the MasterTooltip once the pointer has rested on it for more than
 * half a second. For objects with children, it also makes each colorLerp below it flash while
 * hovered. Start decides parenthood once. Entering starts the timer and flashing, and exiting
 * stops flashing, clears the shared tooltip and resets the timer.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SlaveToolTip : MonoBehaviour
{
	private float hoverTime;

	public bool isParent;

	public object childRef;

	public UnityScript.Lang.Array childLerp;

	public bool remote;

	public virtual void Start()
	{
		if (transform.childCount > 0)
		{
			childRef = GetComponent("colorLerp");
			isParent = true;
			// GetComponentsInChildren also returns a colorLerp on this object itself, so this
			// object flashes along with its children.
			childLerp = (UnityScript.Lang.Array)GetComponentsInChildren(typeof(colorLerp));
		}
	}

	public virtual void OnMouseEnter()
	{
		remote = true;
		if (isParent)
		{
			object current;
			// The loop body runs in the for-increment: each colorLerp gets colorFlash set to true.
			for (System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(childLerp); enumerator.MoveNext(); RuntimeServices.SetProperty(current, "colorFlash", true), UnityRuntimeServices.Update(enumerator, current))
			{
				current = enumerator.Current;
			}
		}
	}

	public virtual void OnMouseExit()
	{
		remote = false;
		if (isParent)
		{
			object current;
			for (System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(childLerp); enumerator.MoveNext(); RuntimeServices.SetProperty(current, "colorFlash", false), UnityRuntimeServices.Update(enumerator, current))
			{
				current = enumerator.Current;
			}
		}
		MasterTooltip.tooltipString = string.Empty;
		MasterTooltip.overChange = false;
		// Resetting the timer makes the next hover wait another 0.5 s before the tooltip appears.
		hoverTime = 0f;
	}

	public virtual void Update()
	{
		if (remote)
		{
			hoverTime += Time.deltaTime;
		}
		// hoverTime is never capped, so after 0.5 s the tooltip fields are rewritten every frame
		// until the pointer exits.
		if (hoverTime > 0.5f)
		{
			// Width is estimated at 11 pixels per character, so a 10-character name gives a
			// 110-pixel box.
			MasterTooltip.CursorScaleX = name.Length * 11;
			MasterTooltip.tooltipString = name;
			MasterTooltip.overChange = true;
		}
	}
}
