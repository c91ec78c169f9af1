// Stand-in for the Unity engine: the components and assets that the scripts use, and UI text and images.
namespace UnityEngine
{
	public class AudioClip : Object { }
	public class Material : Object { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool mute;
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Animation : Behaviour
	{
		public void Play(string animation) { }
	}

	public class Animator : Behaviour { }

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity = true;
		public Vector3 velocity;

		/// <summary>Only impulses on a body of mass 1: the engine's simulation is not rebuilt.</summary>
		public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
	}

	public class Collider : Component { }
	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
		public Vector3 relativeVelocity;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class MeshRenderer : Component
	{
		public Material material;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
