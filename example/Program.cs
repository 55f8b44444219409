// Does Unity's part: loads, in code, the scene a Unity project would hold, then plays a pointer session
// over frames and prints what the GUI draws and the colours and positions that change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// Last printed state of each watched object; every entry starts as an empty string, so the first
// Frames call prints the state of all of them once.
Dictionary<GameObject, string> shown = new Dictionary<GameObject, string>();

// Every part and hovered object starts with one white material on a MeshRenderer, so colour
// changes show up as departures from RGBA(1.000, 1.000, 1.000, 1.000).
GameObject Renderable(string name, Transform parent)
{
	GameObject gameObject = new GameObject(name);
	gameObject.transform.parent = parent;
	((Renderer)gameObject.AddComponent("MeshRenderer")).sharedMaterials = new[] { new Material { color = Color.white } };
	return gameObject;
}

void Frames(int count, GameObject pointed = null)
{
	for (int frame = 0; frame < count; frame++)
	{
		// The pointed object gets OnMouseOver ahead of each frame for as long as the pointer stays
		// on it.
		pointed?.SendMessage("OnMouseOver");
		Engine.Frame(0.1f);
		// The body writes back into shown, so it walks a copy of the keys; an object without a
		// renderer, here the camera rig, is tracked by its position instead of its colour.
		foreach (GameObject watched in shown.Keys.ToList())
		{
			string state = watched.renderer?.sharedMaterial.color.ToString() ?? watched.transform.position.ToString();
			if (shown[watched] != state)
			{
				Console.WriteLine(watched.name + ": " + state);
			}
			shown[watched] = state;
		}
	}
}

// Exit is followed by one more frame so the colours restored on exit get printed.
void Point(GameObject pointed, int frames, bool click)
{
	Console.WriteLine("-- pointer over " + pointed.name);
	pointed.SendMessage("OnMouseEnter");
	Frames(frames, pointed);
	if (click)
	{
		Console.WriteLine("-- click");
		pointed.SendMessage("OnMouseUp");
	}
	pointed.SendMessage("OnMouseExit");
	Console.WriteLine("-- pointer off");
	Frames(1);
}

GameObject model = new GameObject("Model");
GameObject[] parts = args.Select(path => Renderable(Path.GetFileNameWithoutExtension(path), model.transform)).ToArray();
Descriptions descriptions = (Descriptions)model.AddComponent("Descriptions");
descriptions.objectDescribed = parts;
descriptions.localTxtAsset = args.Select(path => new TextAsset { text = File.ReadAllText(path).Trim() }).ToArray();
MasterTooltip tooltip = (MasterTooltip)new GameObject("Tooltip").AddComponent("MasterTooltip");
tooltip.overTexture = new Texture2D();
tooltip.emptyTexture = new Texture2D();
tooltip.boxStyle = new GUIStyle();
tooltip.windowSyle = new GUIStyle();
tooltip.colorLerpMat = new Material { color = Color.green };
new GameObject("Progress").AddComponent("haveClickedAll");
GameObject rig = new GameObject("CameraRig");
mousePan pan = (mousePan)rig.AddComponent("mousePan");
pan.cam = new GameObject("Camera").transform;
// (0, 0.7071068, 0, 0.7071068) is a quarter turn about the y axis.
pan.cam.rotation = new Quaternion(0f, 0.7071068f, 0f, 0.7071068f);
GameObject[] hovered = new[] { "Hover", "HoverGreenRed", "HoverGreenWhite", "TransparentMaterial" }.Select(script => Renderable(script + "Object", null)).ToArray();
foreach (GameObject gameObject in hovered)
{
	// Dropping "Object" from the name gives back the script class, e.g. HoverGreenRedObject adds
	// HoverGreenRed.
	gameObject.AddComponent(gameObject.name.Replace("Object", ""));
}
foreach (GameObject gameObject in parts.Concat(hovered).Append(rig))
{
	shown[gameObject] = "";
}
Input.mousePosition = new Vector3(200f, 300f, 0f);
Frames(2);
for (int part = 0; part < parts.Length; part++)
{
	// Every part but the last is clicked, so one part is still unclicked when clickedCheck turns
	// on.
	Point(parts[part], 7, part < parts.Length - 1);
}
Console.WriteLine("-- clickedCheck on");
SharedState.clickedCheck = true;
Frames(3);
Console.WriteLine("-- drag with one button, then with both");
Input.axes["Mouse X"] = 1f;
Input.axes["Mouse Y"] = 2f;
// The first frame holds only the left button and the next two hold the left and right buttons
// together.
Input.mouseButtons[0] = true;
Frames(1);
Input.mouseButtons[1] = true;
Frames(2);
// A fresh array releases all three buttons before the hover checks.
Input.mouseButtons = new bool[3];
foreach (GameObject gameObject in hovered)
{
	Point(gameObject, 1, false);
}
