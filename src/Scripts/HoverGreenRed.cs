/*
 * Works like Hover but restores red on exit. Child renderers go green every frame the pointer
 * rests on the object, and a cyan button shows the object's name next to the cursor while hover is
 * true.
 */
using System;
using UnityEngine;

[Serializable]
public class HoverGreenRed : MonoBehaviour
{
	public bool hover;

	public virtual void Start()
	{
	}

	public virtual void OnMouseEnter()
	{
		hover = true;
	}

	public virtual void OnMouseOver()
	{
		int num = 0;
		Component[] componentsInChildren = GetComponentsInChildren(typeof(Renderer));
		int length = componentsInChildren.Length;
		while (num < length)
		{
			((Renderer)componentsInChildren[num]).material.color = Color.green;
			num++;
		}
	}

	public virtual void OnMouseExit()
	{
		int num = 0;
		Component[] componentsInChildren = GetComponentsInChildren(typeof(Renderer));
		int length = componentsInChildren.Length;
		while (num < length)
		{
			hover = false;
			((Renderer)componentsInChildren[num]).material.color = Color.red;
			num++;
		}
	}

	public virtual void OnGUI()
	{
		// Set before every button draw, because GUI.backgroundColor stays in effect for later GUI
		// calls.
		GUI.backgroundColor = Color.cyan;
		if (hover)
		{
			// The button's click result is ignored, so it only serves as a name label.
			GUI.Button(new Rect(Input.mousePosition.x + 20f, Screen.height - Input.mousePosition.y, 300f, 30f), gameObject.name);
		}
	}
}
