// A plain stand-in for the engine components that the scripts call, not the engine: cameras, rays,
// colliders, bodies, renderers, sound, text, particles and terrain. Nothing is drawn or simulated.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The first active camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject o = Engine.objects.Find(g => g.active && g.tag == "MainCamera" && g.GetComponent<Camera>() != null);
				return o == null ? null : o.GetComponent<Camera>();
			}
		}

		/// <summary>A screen point is an offset in world units from the camera's centre.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + transform.rotation * new Vector3(position.x, position.y, 0), transform.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest collider box that the ray meets.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (Collider c in Engine.Colliders())
			{
				float near = 0, far = best;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float o = ray.origin[axis], d = ray.direction[axis];
					float low = c.transform.position[axis] - c.size[axis] / 2, high = low + c.size[axis];
					if (Math.Abs(d) < 1e-6f)
					{
						if (o < low || o > high) far = -1;
						continue;
					}
					float t1 = (low - o) / d, t2 = (high - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > far) continue;
				best = near;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}

	public class BoxCollider : Collider { }

	public enum RigidbodyConstraints { None, FreezePositionY }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public RigidbodyConstraints constraints;
	}

	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("PlayOneShot " + clip.name); }
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;

		/// <summary>Alive until duration seconds of scaled time have passed since its object was last activated.</summary>
		public bool IsAlive(bool withChildren) { return Time.time - gameObject.activated < duration; }
	}

	public class Terrain : Component
	{
		public static Terrain activeTerrain;
		public Terrain() { activeTerrain = this; }

		/// <summary>A flat ground at its object's height.</summary>
		public float SampleHeight(Vector3 worldPosition) { return transform.position.y; }
	}
}
