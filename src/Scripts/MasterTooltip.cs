/*
 * Draws one shared tooltip box near the cursor, controlled by static fields that SlaveToolTip
 * writes: overChange shows or hides it, tooltipString gives its text and CursorScaleX its width.
 * Awake also publishes colorLerpMat as SharedState.flashedColor, which colorLerp.Start copies into
 * lerpMat.
 */
using System;
using UnityEngine;

[Serializable]
public class MasterTooltip : MonoBehaviour
{
	public Rect windowRect = new Rect(20f, 20f, 120f, 50f);

	public GUISkin defaultSkin;

	public int Length;

	[NonSerialized]
	public static int CursorScaleX = 150;

	[NonSerialized]
	public static int CursorScaleY = 25;

	[NonSerialized]
	public static int offSet;

	[NonSerialized]
	public static bool overChange;

	public Material colorLerpMat;

	public Texture2D overTexture;

	public Texture2D emptyTexture;

	[NonSerialized]
	public static GameObject MoveHere;

	public GUIStyle windowSyle;

	public GUIStyle boxStyle;

	[NonSerialized]
	public static string tooltipString;

	public virtual void Awake()
	{
		// Awake runs before Start for objects present at scene load, so colorLerp.Start finds this
		// material already set.
		SharedState.flashedColor = colorLerpMat;
		boxStyle.normal.background = emptyTexture;
		Color textColor = boxStyle.normal.textColor;
		boxStyle.normal.textColor = new Color(textColor.r, textColor.g, textColor.b, 0f);
		offSet = 10;
		tooltipString = string.Empty;
		overChange = false;
	}

	public virtual void OnGUI()
	{
		// The background and text alpha are restyled on every GUI pass. With overChange false, the
		// style has an empty texture and fully transparent text.
		boxStyle.normal.background = overChange ? overTexture : emptyTexture;
		Color textColor = boxStyle.normal.textColor;
		boxStyle.normal.textColor = new Color(textColor.r, textColor.g, textColor.b, overChange ? 1f : 0f);
		if (overChange)
		{
			// A 10-pixel offSet places the box below and right of the cursor, with y flipped
			// because GUI y grows downward.
			GUI.Box(new Rect(Input.mousePosition.x + offSet, Screen.height - Input.mousePosition.y + offSet, CursorScaleX, CursorScaleY), tooltipString, boxStyle);
		}
	}
}
