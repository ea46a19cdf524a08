/* Stand-in for Unity's built-in components and assets: they hold what the game sets and record what it asks
 * (sounds, animations); cameras map world x/y to screen pixels one to one around their position, looking along +z. */
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width = 64;
		public int height = 64;
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
		public Rect rect = new Rect(0, 0, 64, 64);
	}

	public class AudioClip : Object
	{
	}

	public class GUIStyleState
	{
		public Texture2D background = new Texture2D();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public class Camera : Behaviour
	{
		/// Enabled cameras on active objects.
		public static Camera[] allCameras {
			get { return GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Camera>()).Where(c => c.enabled).ToArray(); }
		}

		public static Camera main { get { return allCameras.FirstOrDefault(c => c.tag == "MainCamera"); } }

		/// <summary>
		/// This stub only shifts by the camera position and half the screen, unlike Unity, which
		/// projects through the camera's rotation and its perspective or orthographic settings.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position - transform.position + new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position + transform.position - new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), new Vector3(0, 0, 1));
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		public AudioRolloffMode rolloffMode;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool isPlaying;
		public AudioClip lastOneShot;

		public void Play() { isPlaying = true; }
		/// <summary>
		/// Ignores the delay and starts at once, unlike Unity, which waits that many seconds.
		/// </summary>
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class Animation : Behaviour
	{
		public string playing;

		public void Play(string animation) { playing = animation; }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 centerOfMass;
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Component
	{
		public float steerAngle, motorTorque, brakeTorque, rpm;
	}

	public struct ContactPoint
	{
		public Collider thisCollider, otherCollider;
	}

	public class Collision
	{
		public ContactPoint[] contacts;
	}
}
