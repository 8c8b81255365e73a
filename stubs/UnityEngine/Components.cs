// Stand-in for the Unity engine, which cannot be had here: the built-in components and assets that the scripts use.
// Nothing is rendered, played or simulated; each keeps what it was told, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);

		// a plain pinhole camera, 60 degrees high, through that pixel
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)System.Math.Tan(System.Math.PI / 6), aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * h * aspect, (2 * position.y / Screen.height - 1) * h, 1);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class Animator : Behaviour
	{
		internal Dictionary<string, float> parameters = new Dictionary<string, float>();

		public void SetBool(string name, bool value) { parameters[name] = value ? 1 : 0; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public bool GetBool(string name) { return GetFloat(name) != 0; }
		public float GetFloat(string name) { float value; parameters.TryGetValue(name, out value); return value; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip played;

		public void PlayOneShot(AudioClip clip)
		{
			played = clip;
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class SphereCollider : Component
	{
		public float radius = 0.5f;
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class GUISkin : Object { }
}
