/*
 * Pulses the object's shared material color between green and gray while it is hovered. It also
 * pulses as a reminder when haveClickedAll is active, SharedState.clickedCheck is set and this
 * object's feedback is unclicked. Otherwise it restores the saved materials and color. Hover state
 * comes from its own mouse events or from SlaveToolTip setting colorFlash, and
 * Descriptions.noFlash suppresses the pulse.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class colorLerp : MonoBehaviour
{
	public Color colorStart = Color.green;

	public Color colorEnd = Color.gray;

	public Material[] OrigColor;

	public Material[] getMats;

	public Material lerpMat;

	public float duration = 1f;

	public bool colorFlash;

	public bool remoteIn;

	public Color origColor;

	public virtual void Start()
	{
		object property = UnityRuntimeServices.GetProperty(GetComponent("MeshRenderer"), "materials");
		getMats = (Material[])((!(property is Material[]))
			? RuntimeServices.Coerce(property, typeof(Material[]))
			: property);
		object property2 = UnityRuntimeServices.GetProperty(GetComponent("MeshRenderer"), "materials");
		OrigColor = (Material[])((!(property2 is Material[]))
			? RuntimeServices.Coerce(property2, typeof(Material[]))
			: property2);
		// The color is captured once at start and restored on exit and in the idle branch of
		// Update.
		origColor = renderer.sharedMaterial.color;
		lerpMat = SharedState.flashedColor;
		for (int i = 0; i < getMats.Length; i++)
		{
			getMats[i] = lerpMat;
		}
	}

	public virtual void Update()
	{
		UnityRuntimeServices.GetProperty(GetComponent("MeshRenderer"), "materials");
		// PingPong makes t run 0 to 1 and back over 2 × duration. With duration 1 and Time.time
		// 1.5, t is 0.5, halfway between green and gray.
		float t = Mathf.PingPong(Time.time, duration) / duration;
		// noFlash is a static field on Descriptions, fetched here through a runtime property
		// lookup.
		if (remoteIn && !RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(typeof(Descriptions), "noFlash")))
		{
			renderer.sharedMaterial.color = Color.Lerp(Color.green, Color.gray, t);
			renderer.sharedMaterial.color = Color.Lerp(Color.green, Color.gray, t);
		}
		// Editing sharedMaterial changes the material asset, so every renderer sharing it pulses
		// too.
		if (colorFlash)
		{
			if (!RuntimeServices.ToBool(UnityRuntimeServices.GetProperty(typeof(Descriptions), "noFlash")))
			{
				renderer.sharedMaterial.color = Color.Lerp(Color.green, Color.gray, t);
				renderer.sharedMaterial.color = Color.Lerp(Color.green, Color.gray, t);
			}
		}
		else if (haveClickedAll.haveClickedAllActive && SharedState.clickedCheck && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(GetComponent("feedback"), "haveClicked"), false))
		{
			// This is the reminder pulse, which runs only while haveClickedAllActive and
			// clickedCheck are both set and this object's feedback.haveClicked is still false.
			renderer.sharedMaterial.color = Color.Lerp(colorStart, colorEnd, t);
			renderer.sharedMaterial.color = Color.Lerp(Color.green, Color.gray, t);
		}
		else
		{
			// Putting the saved materials array back undoes any material swap before the original
			// color is reapplied.
			renderer.sharedMaterials = OrigColor;
			renderer.sharedMaterial.color = origColor;
		}
	}

	public virtual void OnMouseOver()
	{
		// OnMouseOver fires every frame while hovered, so both flags stay true until OnMouseExit
		// clears them.
		remoteIn = true;
		colorFlash = true;
	}

	public virtual void OnMouseExit()
	{
		remoteIn = false;
		colorFlash = false;
		// The color is restored immediately instead of waiting for the next Update.
		renderer.sharedMaterial.color = origColor;
	}
}
