// Stand-in for the Unity engine (not Unity itself): rendering, GUI, camera and sound kept as data
// only; nothing is drawn or played.
namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;
		internal Color tint;
		public void SetColor(string propertyName, Color color) { tint = color; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
		/// <summary>
		/// Reading material returns the shared material itself, unlike Unity, which gives each
		/// renderer its own copy on first access.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Color color = Color.white;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		public float farClipPlane = 1000;
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.sceneObjects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = transform.rotation.Inverse() * (position - transform.position);
			float h = 2 * p.z * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
			float w = h * Screen.width / Screen.height;
			return new Vector3(0.5f + p.x / w, 0.5f + p.y / h, p.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 800 by 480, unlike Unity, which reports the actual screen.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class GUI
	{
		// True when the start has tapped a button of this text in the frame.
		public static bool Button(Rect position, string text)
		{
			Engine.guiButtons.Add(text);
			if (Engine.pendingTap != text) return false;
			Engine.pendingTap = null;
			return true;
		}
	}
}
