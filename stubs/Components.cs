// Stand-in for Unity's built-in components and assets, not the real engine: holders of what the
// scripts set. Art and sound are blank.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void PlayOneShot(AudioClip clip)
		{
		}

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	// No physics runs: a force adds to the velocity, which moves nothing.
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force) => velocity = velocity + force;
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public string sortingLayerName;
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Camera : Component
	{
		// The camera of the active object tagged "MainCamera".
		public static Camera main => (Camera)Engine.objects.Find(o => o.activeSelf && o.tag == "MainCamera")?.Get(typeof(Camera));
	}

	public class GUIStyle
	{
	}
}
