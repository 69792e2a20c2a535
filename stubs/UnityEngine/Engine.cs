// A plain stand-in for Unity's frame loop, not the engine: the host loads levels with Engine.Load and
// runs frames of 1/60 s with Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		public float until;
		public int frame;
	}

	public static class Engine
	{
		/// <summary>The host's builder: creates the objects of a level, as a loaded scene does.</summary>
		public static Action<int> buildLevel;
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static int levelToLoad = -1;
		static int frameCount;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Load(int level)
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			Application.loadedLevel = level;
			buildLevel(level);
		}

		public static void Frame()
		{
			frameCount++;
			Time.now += Time.deltaTime;
			foreach (GameObject o in objects.ToArray())
				if (o.active) o.Wake(false);
			Each("Start");
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (r.frame < frameCount && r.until <= Time.time && routines.Remove(r)) Step(r);
			Each("LateUpdate");
			Triggers();
			Input.EndFrame();
			foreach (GameObject o in doomed) o.destroyed = true;
			objects.RemoveAll(o => o.destroyed);
			routines.RemoveAll(r => r.owner.gone);
			doomed.Clear();
			if (levelToLoad >= 0)
			{
				int level = levelToLoad;
				levelToLoad = -1;
				Load(level);
			}
		}

		/// <summary>Calls the method on each enabled, awakened behaviour of an active object; Start once, before Update.</summary>
		static void Each(string method)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
				{
					if (!o.active || !b.awake || !b.enabled || b.started != (method != "Start")) continue;
					b.started = true;
					Call(b, method);
				}
		}

		/// <summary>Runs a coroutine to its next yield and waits: a frame for null, scaled seconds for WaitForSeconds.</summary>
		internal static void Step(Routine r)
		{
			if (r.steps == null || !r.steps.MoveNext()) return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.until = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount;
			routines.Add(r);
		}

		/// <summary>Calls a method by name, of any access, with as many of the arguments as it takes.</summary>
		internal static object Call(object target, string method, params object[] args)
		{
			(Type, string) key = (target.GetType(), method);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke(target, args.Take(m.GetParameters().Length).ToArray());
		}

		internal static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject o in objects)
				if (o.active) all.AddRange(o.GetComponents<Collider>().Where(c => c.enabled));
			return all;
		}

		/// <summary>OnTriggerEnter and OnTriggerExit to every behaviour of both objects, as their boxes begin and stop overlapping.</summary>
		static void Triggers()
		{
			List<Collider> all = Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && Overlap(all[i], all[j])) now.Add((all[i], all[j]));
			foreach ((Collider, Collider) p in now.Except(touching).ToList()) Message(p, "OnTriggerEnter");
			foreach ((Collider, Collider) p in touching.Except(now).ToList())
				if (all.Contains(p.Item1) && all.Contains(p.Item2)) Message(p, "OnTriggerExit");
			touching = now;
		}

		static void Message((Collider, Collider) p, string method)
		{
			p.Item1.gameObject.SendMessage(method, p.Item2);
			p.Item2.gameObject.SendMessage(method, p.Item1);
		}

		static bool Overlap(Collider a, Collider b)
		{
			for (int axis = 0; axis < 3; axis++)
				if (Math.Abs(a.transform.position[axis] - b.transform.position[axis]) >= (a.size[axis] + b.size[axis]) / 2) return false;
			return true;
		}
	}
}
