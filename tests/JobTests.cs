using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	readonly StringWriter screen = new StringWriter();

	/// <summary>
	/// xUnit tests that build a small scene in the engine stub, run it in 0.1-second frames, and
	/// check the part scripts that Descriptions attaches, the lines the GUI writes to the captured
	/// console, material colours and the pan rig's position. Scene, time, input and shared flags
	/// are static, so each test first clears what it can and redirects Console output. Expected
	/// flash colours are computed from the running Time.time rather than fixed.
	/// </summary>
	public JobTests()
	{
		Engine.scene.Clear();
		SharedState.clickedCheck = false;
		haveClickedAll.haveClickedAllActive = false;
		Console.SetOut(screen);
	}

	static GameObject Part(string name, Transform parent = null)
	{
		GameObject part = new GameObject(name);
		part.transform.parent = parent;
		((Renderer)part.AddComponent("MeshRenderer")).sharedMaterials = new[] { new Material { color = Color.white } };
		return part;
	}

	/// <summary>
	/// Each part's text is its name plus " text"; the two frames let the new Descriptions get its
	/// Awake, Start and Update calls before the test goes on.
	/// </summary>
	static Descriptions Describe(params GameObject[] parts)
	{
		Descriptions descriptions = (Descriptions)new GameObject("Model").AddComponent("Descriptions");
		descriptions.objectDescribed = parts;
		descriptions.localTxtAsset = parts.Select(part => new TextAsset { text = part.name + " text" }).ToArray();
		Frames(2);
		return descriptions;
	}

	static void Frames(int count, GameObject pointed = null)
	{
		for (int frame = 0; frame < count; frame++)
		{
			pointed?.SendMessage("OnMouseOver");
			Engine.Frame(0.1f);
		}
	}

	static Color ColorOf(GameObject part) => part.renderer.sharedMaterial.color;

	/// <summary>
	/// Expected flash colour now: PingPong bounces between 0 and 1, e.g. at Time.time 2.3 it gives
	/// 1 - |2.3 - 2 - 1| = 0.3, a colour 30% of the way from green to gray.
	/// </summary>
	static Color Flash() => Color.Lerp(Color.green, Color.gray, Mathf.PingPong(Time.time, 1f));

	[Fact]
	public void DescriptionsAttachesThePartScriptsAndPublishesTheTexts()
	{
		GameObject gear = Part("gear"), lever = Part("lever");
		Descriptions descriptions = Describe(gear, lever);
		Assert.Equal(1, ((feedback)lever.GetComponent("feedback")).subNum);
		Assert.NotNull(lever.GetComponent("SlaveToolTip"));
		Assert.NotNull(lever.GetComponent("colorLerp"));
		Assert.Same(descriptions.localTxtAsset, Descriptions.txtRef);
	}

	[Fact]
	public void ClickShowsThePartsDescription()
	{
		GameObject gear = Part("gear"), lever = Part("lever");
		Describe(gear, lever);
		// Nothing is drawn until a part is clicked.
		Assert.Empty(screen.ToString());
		lever.SendMessage("OnMouseUp");
		Frames(1);
		Assert.Equal("lever text", SharedState.objDesc);
		Assert.Equal("TextArea (10, 10, 200, 300) lever text", screen.ToString().Trim());
	}

	[Fact]
	public void TooltipNamesThePartAfterHalfASecondUntilThePointerLeaves()
	{
		((MasterTooltip)new GameObject("Tooltip").AddComponent("MasterTooltip")).boxStyle = new GUIStyle();
		GameObject gear = Part("gear");
		Describe(gear);
		gear.SendMessage("OnMouseEnter");
		// Three frames are 0.3 s on the part, short of half a second, so no tooltip yet; three
		// more bring it to 0.6 s.
		Frames(3, gear);
		Assert.Empty(screen.ToString());
		Frames(3, gear);
		Assert.Contains("Box (10, 610, 44, 25) gear", screen.ToString());
		gear.SendMessage("OnMouseExit");
		// Earlier output is dropped so the last check sees only the frame after the pointer left.
		screen.GetStringBuilder().Clear();
		Frames(1);
		Assert.Empty(screen.ToString());
	}

	[Fact]
	public void HoveredPartAndItsDescribedChildFlashThenRestore()
	{
		GameObject gear = Part("gear"), tooth = Part("tooth", gear.transform);
		Material original = gear.renderer.sharedMaterial;
		Describe(gear, tooth);
		gear.SendMessage("OnMouseEnter");
		Frames(1, gear);
		Color first = ColorOf(gear);
		// A second frame on the part shows the colour moving with time rather than set once.
		Frames(1, gear);
		Assert.NotEqual(first, ColorOf(gear));
		Assert.Equal(Flash(), ColorOf(gear));
		Assert.Equal(Flash(), ColorOf(tooth));
		gear.SendMessage("OnMouseExit");
		Frames(1);
		Assert.Equal(Color.white, ColorOf(gear));
		Assert.Equal(Color.white, ColorOf(tooth));
		// Restoring puts back the very material object the part had, not just its colour.
		Assert.Same(original, gear.renderer.sharedMaterial);
	}

	[Fact]
	public void PartsNotYetClickedFlashOnceTheCheckIsOn()
	{
		new GameObject("Progress").AddComponent("haveClickedAll");
		GameObject gear = Part("gear"), lever = Part("lever");
		Describe(gear, lever);
		SharedState.clickedCheck = true;
		// Only gear is clicked, so lever flashes while gear stays white.
		gear.SendMessage("OnMouseUp");
		Frames(1);
		Color first = ColorOf(lever);
		Frames(1);
		Assert.NotEqual(first, ColorOf(lever));
		Assert.Equal(Flash(), ColorOf(lever));
		Assert.Equal(Color.white, ColorOf(gear));
	}

	[Theory]
	[InlineData("Hover", 0f, 0f, 1f)]
	[InlineData("HoverGreenRed", 1f, 0f, 0f)]
	[InlineData("HoverGreenWhite", 1f, 1f, 1f)]
	public void HoverTurnsTheObjectGreenWithItsNameThenItsExitColour(string script, float r, float g, float b)
	{
		GameObject lamp = Part("lamp"), bulb = Part("bulb", lamp.transform);
		lamp.AddComponent(script);
		lamp.SendMessage("OnMouseEnter");
		Frames(1, lamp);
		// The parent and its child both turn green.
		Assert.Equal(new[] { Color.green, Color.green }, new[] { ColorOf(lamp), ColorOf(bulb) });
		Assert.Equal("Button (20, 600, 300, 30) lamp", screen.ToString().Trim());
		lamp.SendMessage("OnMouseExit");
		screen.GetStringBuilder().Clear();
		Frames(1);
		// The exit colour comes from the test data: blue for Hover, red for HoverGreenRed, white
		// for HoverGreenWhite.
		Color exit = new Color(r, g, b, 1f);
		Assert.Equal(new[] { exit, exit }, new[] { ColorOf(lamp), ColorOf(bulb) });
		Assert.Empty(screen.ToString());
	}

	[Fact]
	public void PanMovesAgainstTheMouseAlongTheCameraOnlyWithBothButtons()
	{
		mousePan pan = (mousePan)new GameObject("Rig").AddComponent("mousePan");
		pan.cam = new GameObject("Camera").transform;
		// A quarter turn about z maps right to (0, 1, 0) and up to (-1, 0, 0), so the expected (1,
		// -2) equals -(right × 1 × 2 + up × 0.5 × 2) = -((0, 2, 0) + (-1, 0, 0)).
		pan.cam.rotation = new Quaternion(0f, 0f, 0.7071068f, 0.7071068f);
		pan.moveSpeed = 2f;
		Input.axes["Mouse X"] = 1f;
		Input.axes["Mouse Y"] = 0.5f;
		Input.mouseButtons = new[] { true, false, false };
		Frames(1);
		// With one button held nothing moves.
		Assert.Equal(default(Vector3), pan.transform.position);
		Input.mouseButtons = new[] { true, true, false };
		Frames(1);
		// Buttons are released before the asserts, so the static input is cleared even if an
		// assert fails.
		Input.mouseButtons = new bool[3];
		Assert.Equal(1f, pan.transform.position.x, 3);
		Assert.Equal(-2f, pan.transform.position.y, 3);
	}

	[Fact]
	public void TransparentMaterialKeepsTheColourAtAlphaPointThree()
	{
		GameObject glass = Part("glass");
		// In the stub, material is the shared material, so this sets the colour the assert reads.
		glass.renderer.material.color = new Color(1f, 0.5f, 0.2f, 1f);
		glass.AddComponent("TransparentMaterial");
		Frames(1);
		// The script keeps red, green and blue and sets alpha to 0.3.
		Assert.Equal(new Color(1f, 0.5f, 0.2f, 0.3f), ColorOf(glass));
	}
}
