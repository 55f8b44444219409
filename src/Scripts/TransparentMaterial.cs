/*
 * Each frame resets the material's alpha to 0.3 while keeping its RGB, so colors set by other
 * scripts stay semi-transparent.
 */
using System;
using UnityEngine;

[Serializable]
public class TransparentMaterial : MonoBehaviour
{
	public virtual void Update()
	{
		Color color = gameObject.renderer.material.color;
		gameObject.renderer.material.color = new Color(color.r, color.g, color.b, 0.3f);
	}
}
