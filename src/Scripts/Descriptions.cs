/*
 * Sets up every object in objectDescribed with feedback, SlaveToolTip and colorLerp components. It
 * then publishes localTxtAsset through the static txtRef.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Descriptions : MonoBehaviour
{
	public GameObject[] objectDescribed;

	public TextAsset[] localTxtAsset;

	[NonSerialized]
	public static TextAsset[] txtRef;

	[NonSerialized]
	public static bool noFlash;

	public virtual void Start()
	{
		int num = 0;
		while (num < objectDescribed.Length)
		{
			objectDescribed[num].AddComponent("feedback");
			// feedback.OnMouseUp reads txtRef[subNum], so objectDescribed[i] must line up with
			// localTxtAsset[i].
			RuntimeServices.SetProperty(objectDescribed[num].GetComponent("feedback"), "subNum", num);
			objectDescribed[num].AddComponent("SlaveToolTip");
			objectDescribed[num].AddComponent("colorLerp");
			num++;
		}
		txtRef = localTxtAsset;
	}
}
