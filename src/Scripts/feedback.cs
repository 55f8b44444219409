/*
 * On click, copies the text at index subNum of Descriptions.txtRef into SharedState.objDesc and
 * marks itself clicked. From then on, it draws that shared text in a fixed text area every GUI
 * pass.
 */
using System;
using UnityEngine;

[Serializable]
public class feedback : MonoBehaviour
{
	public int subNum;

	public int temp;

	public bool haveClicked;

	[NonSerialized]
	public static GUIStyle style;

	public Texture2D texture;

	public Rect windowRect = new Rect(20f, 20f, 120f, 50f);

	public bool showDesc;

	[NonSerialized]
	public static float textBoxSize = 150f;

	[NonSerialized]
	public static float txtBxPos;

	[NonSerialized]
	public static GUISkin defaultSkin;

	public virtual void OnMouseUp()
	{
		SharedState.objDesc = Descriptions.txtRef[subNum].text;
		showDesc = true;
		// colorLerp checks this flag to stop this object's reminder pulse.
		haveClicked = true;
	}

	public virtual void Awake()
	{
		// Clears the shared text at load so the text area starts empty.
		SharedState.objDesc = string.Empty;
	}

	public virtual void OnGUI()
	{
		if (showDesc)
		{
			// Edits are written back to the shared string, and the max length equals the current
			// length, so the text cannot grow.
			SharedState.objDesc = GUI.TextArea(new Rect(10f, 10f, 200f, 300f), SharedState.objDesc, SharedState.objDesc.Length);
		}
	}
}
