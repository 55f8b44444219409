using System;
using UnityEngine;

[Serializable]
public class TransparentMaterial : MonoBehaviour
{
	public virtual void Update()
	{
		float num = 0.3f;
		Color color = gameObject.renderer.material.color;
		Color color2;
		gameObject.renderer.material.color = color2 = new Color(color.r, color.g, color.b, num);
	}
}
