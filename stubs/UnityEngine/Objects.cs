// A plain stand-in for the part of Unity's engine API that the scripts call, not the engine:
// objects, components, behaviours and coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool gone { get { return destroyed; } }

		/// <summary>A GameObject leaves the level at the end of the frame.</summary>
		public static void Destroy(Object obj) { Engine.doomed.Add((GameObject)obj); }

		/// <summary>As in Unity, a destroyed object equals null.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.gone, bNull = (object)b == null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object obj) { return obj != null; }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal float activated;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			activated = Time.time;
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			if (value == active) return;
			// Deactivating calls no OnDisable here, unlike Unity.
			active = value;
			if (value)
			{
				activated = Time.time;
				Wake(true);
			}
			else Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		/// <summary>Awake for components not yet awake, then OnEnable (again, when asked) for enabled behaviours.</summary>
		internal void Wake(bool again)
		{
			foreach (Component c in components.ToArray())
			{
				bool first = !c.awake;
				if (first)
				{
					c.awake = true;
					Engine.Call(c, "Awake");
				}
				if ((first || again) && c is Behaviour && ((Behaviour)c).enabled) Engine.Call(c, "OnEnable");
			}
		}

		/// <summary>
		/// Awake and OnEnable wait here for the next frame or activation; Unity calls them inside
		/// AddComponent on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>() { return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray(); }

		/// <summary>
		/// A tag that is not defined just finds nothing here, whereas Unity throws for it.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.objects.Find(o => o.active && o.tag == tag); }
		public static GameObject Find(string name) { return Engine.objects.Find(o => o.active && o.name == name); }

		public void SendMessage(string methodName, object value)
		{
			// With no receiver nothing happens here, while Unity logs an error by default.
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) Engine.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		internal bool awake;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool gone { get { return gameObject.destroyed; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the named method to its first yield; it goes on while this is disabled.</summary>
		public void StartCoroutine(string methodName)
		{
			Engine.Step(new Routine { owner = this, steps = (IEnumerator)Engine.Call(this, methodName) });
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Step(new Routine { owner = this, steps = After(methodName, time) });
		}

		IEnumerator After(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			// Adds the angles to the stored Euler angles, whereas Unity's Rotate turns in local
			// space, so the results can differ once the object is already turned about another
			// axis.
			rotation = Quaternion.Euler(rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle));
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = (float)System.Math.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-(float)System.Math.Atan2(d.y, flat) * Mathf.Rad2Deg, (float)System.Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
