/*
 * Holds static values shared across scripts and defines no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class SharedState : MonoBehaviour
{
	[NonSerialized]
	public static SharedState Instance;

	/// <summary>
	/// Copied into haveClickedAll.started 0.1 seconds after that component starts.
	/// </summary>
	[NonSerialized]
	public static int hasBeenClicked;

	[NonSerialized]
	public static bool intermedAdv;

	[NonSerialized]
	public static bool isMultiLabel;

	[NonSerialized]
	public static bool clickedCheck;

	[NonSerialized]
	public static bool isCubed;

	/// <summary>
	/// Set by MasterTooltip.Awake and read by colorLerp.Start.
	/// </summary>
	[NonSerialized]
	public static Material flashedColor;

	[NonSerialized]
	public static Material wrongColor;

	[NonSerialized]
	public static Material blankColor;

	[NonSerialized]
	public static string scene2Load;

	/// <summary>
	/// Description text shown by feedback's text area. Every feedback instance reads and writes
	/// this same string.
	/// </summary>
	[NonSerialized]
	public static string objDesc;

	[NonSerialized]
	public static string[] mlArray;

	[NonSerialized]
	public static Vector2 mlBoxSize;
}
