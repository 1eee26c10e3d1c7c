// Stand-in for Unity's animation, audio, camera, rendering, GUI and Android types. Rendering and
// platform types keep their values only; audio prints what it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string state;
		internal float since;
		public bool IsName(string name) => state == name;
		/// <summary>Every state lasts one second of game time.</summary>
		public float normalizedTime => since;
	}

	public class Animator : Behaviour
	{
		internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		internal string state = "";
		internal double stateStart;

		public void SetInteger(string name, int value) => parameters[name] = value;
		public void SetBool(string name, bool value) => parameters[name] = value;
		public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
		public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
		public void Play(string stateName) { state = stateName; stateStart = Engine.Now; }
		/// <summary>
		/// The state switches at once in this stub and transitionDuration is ignored, while Unity
		/// blends between the states over that time.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) => Play(stateName);
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
			new AnimatorStateInfo { state = state, since = (float)(Engine.Now - stateStart) };
	}

	public class AudioClip : Object { }

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (clip == null) return;
			isPlaying = true;
			Engine.Print("Play " + clip.name);
		}
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip oneShot)
		{
			if (oneShot != null) Engine.Print("Play " + oneShot.name);
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject go in Engine.Objects)
					if (go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled)
					{
						if (go.tag == "MainCamera") return c;
						// When no enabled camera is tagged MainCamera, this stub falls back to the
						// first enabled camera, while Unity's Camera.main gives null.
						first = first ?? c;
					}
				return first;
			}
		}
		/// <summary>
		/// The screen position is ignored in this stub: the ray always starts at the camera and
		/// runs along its forward axis. Unity casts the ray through the given screen point.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];
		// As in the engine, a copy goes out and a copy is kept.
		public Vector3[] vertices { get => (Vector3[])points.Clone(); set => points = (Vector3[])value.Clone(); }
		public int[] triangles = new int[0];
		public Vector3[] normals = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Rendering.IndexFormat indexFormat;
		public int vertexCount => points.Length;
		/// <summary>
		/// This does nothing in this stub, so normals stay as they were set, while Unity computes
		/// them from the triangles.
		/// </summary>
		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
	}

	public class MeshFilter : Component
	{
		Mesh meshValue;
		public Mesh mesh { get => meshValue ?? (meshValue = new Mesh { name = name }); set => meshValue = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}
	public class MeshRenderer : Renderer { }

	public class Sprite : Object
	{
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { normal.textColor = other.normal.textColor; alignment = other.alignment; }
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static GUISkin skin { get; } = new GUISkin();
		public static Color color = Color.white;
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			func(id);
			return clientRect;
		}
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DragWindow(Rect position) { }
	}

	public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

	public class Canvas : Behaviour
	{
		public RenderMode renderMode;
		public Camera worldCamera;
	}

	public static class RectTransformUtility
	{
		/// <summary>
		/// The camera is ignored here, and x and y of the world point come back unchanged, while
		/// Unity projects the point through the camera.
		/// </summary>
		public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => new Vector2(worldPoint.x, worldPoint.y);
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = rect.InverseTransformPoint(screenPoint);
			return true;
		}
	}

	/// <summary>No Android here: the calls made on these are printed.</summary>
	public class AndroidJavaObject
	{
		protected readonly string className;
		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Engine.Print("AndroidJavaObject " + className);
		}
		public T Call<T>(string methodName, params object[] args)
		{
			Engine.Print(className + "." + methodName + "(" + string.Join(", ", args) + ")");
			return default;
		}
		public void Call(string methodName, params object[] args) => Call<object>(methodName, args);
		public T GetStatic<T>(string fieldName) =>
			typeof(T) == typeof(string) ? (T)(object)fieldName :
			typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default;
		public override string ToString() => className;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
