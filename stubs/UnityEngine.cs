// Stands in for Unity's engine (UnityEngine): a plain stand-in with no window, renderer or physics,
// holding only what the scripts and the example call. Engine.Frame does the engine's part of a frame;
// GUI controls are written as lines to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		static readonly HashSet<Component> awoken = new HashSet<Component>(), started = new HashSet<Component>();
		static readonly List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<Component> behaviours = scene.SelectMany(gameObject => gameObject.components).Where(component => component is MonoBehaviour).ToList();
			behaviours.Where(awoken.Add).ToList().ForEach(behaviour => Call(behaviour, "Awake"));
			foreach (Component behaviour in behaviours.Where(started.Add).ToList())
			{
				if (Call(behaviour, "Start") is IEnumerator routine)
				{
					Resume(routine);
				}
			}
			behaviours.ForEach(behaviour => Call(behaviour, "Update"));
			List<KeyValuePair<float, IEnumerator>> due = waiting.FindAll(wait => wait.Key <= Time.time);
			waiting.RemoveAll(due.Contains);
			due.ForEach(wait => Resume(wait.Value));
			behaviours.ForEach(behaviour => Call(behaviour, "OnGUI"));
		}

		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add(new KeyValuePair<float, IEnumerator>(Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), routine));
			}
		}

		internal static object Call(Component component, string message) => component.GetType().GetMethod(message, Type.EmptyTypes)?.Invoke(component, null);
	}

	public class GameObject
	{
		public string name;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent("Transform");
			Engine.scene.Add(this);
		}

		public Renderer renderer => (Renderer)components.Find(component => component is Renderer);

		public Component AddComponent(string className)
		{
			Component component = (Component)Activator.CreateInstance(Type.GetType(className) ?? Type.GetType("UnityEngine." + className));
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type) => components.Find(component => component.GetType().Name == type);

		/// <summary>
		/// Only public parameterless methods are called and a missing receiver is passed over
		/// silently, unlike Unity, which also reaches non-public methods and by default logs an
		/// error when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName) => components.ForEach(component => Engine.Call(component, methodName));
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.renderer;

		public string name => gameObject.name;

		public Component GetComponent(string type) => gameObject.GetComponent(type);

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = gameObject.components.FindAll(type.IsInstanceOfType);
			foreach (Transform child in transform.children)
			{
				found.AddRange(child.GetComponentsInChildren(type));
			}
			return found.ToArray();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Vector3 up => rotation * Vector3.up;

		public void Translate(Vector3 translation) => Translate(translation, Space.Self);

		public void Translate(Vector3 translation, Space relativeTo) => position = position + (relativeTo == Space.World ? translation : rotation * translation);
	}

	public enum Space
	{
		World,
		Self
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials;

		public Material sharedMaterial => sharedMaterials[0];

		/// <summary>
		/// Gives the shared material itself, unlike Unity, where reading material makes a copy for
		/// this renderer, so changes here reach every renderer sharing it.
		/// </summary>
		public Material material => sharedMaterials[0];

		public Material[] materials => (Material[])sharedMaterials.Clone();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material
	{
		public Color color;
	}

	public class Texture2D
	{
	}

	public class TextAsset
	{
		public string text;
	}

	public class GUISkin
	{
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green => new Color(0f, 1f, 0f, 1f);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1f);
		public static Color cyan => new Color(0f, 1f, 1f, 1f);
		public static Color blue => new Color(0f, 0f, 1f, 1f);
		public static Color red => new Color(1f, 0f, 0f, 1f);
		public static Color white => new Color(1f, 1f, 1f, 1f);

		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Vector2
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right => new Vector3(1f, 0f, 0f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Vector3 axis = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 twice = Cross(axis, point) * 2f;
			return point + twice * rotation.w + Cross(axis, twice);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Mathf
	{
		public static float PingPong(float t, float length) => length - Math.Abs(t - MathF.Floor(t / (2f * length)) * 2f * length - length);
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 600, unlike Unity, where it is the current screen or window height.
		/// </summary>
		public static int height = 600;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool[] mouseButtons = new bool[3];
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetMouseButton(int button) => mouseButtons[button];

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class GUI
	{
		public static Color backgroundColor;

		public static bool Button(Rect position, string text)
		{
			Draw("Button", position, text);
			// Always false, unlike Unity, which returns true when the button is clicked.
			return false;
		}

		public static string TextArea(Rect position, string text, int maxLength)
		{
			Draw("TextArea", position, text);
			return text;
		}

		/// <summary>
		/// The style is ignored; Unity draws the box with it.
		/// </summary>
		public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text);

		static void Draw(string control, Rect position, string text) => Console.WriteLine(control + " " + position + " " + text.Replace("\n", " "));
	}
}
