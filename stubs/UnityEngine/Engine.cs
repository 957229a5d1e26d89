// Stand-in for the Unity engine (not the engine itself): the engine's loop, the one part with no
// Unity name. It loads the scenes that the host registers, runs the frames, the coroutines and the
// messages, and hands the host's events to the behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 60;
		/// <summary>The scene list, by name, in build order; each builds its scene's objects.</summary>
		public static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static bool loading;
		public static string pending;
		static int frame;
		static List<Routine> routines = new List<Routine>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float until;
			public int frame;
		}

		/// <summary>A new run: no objects, and time, sound, platform and input as the engine starts them.</summary>
		public static void Reset ()
		{
			objects.Clear();
			routines.Clear();
			Time.timeScale = 1;
			Time.time = 0;
			AudioListener.volume = 1;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Input.held.Clear();
		}

		/// <summary>
		/// One frame: a pending scene load; Start for each enabled behaviour that has not started, even
		/// on a hidden object, as a scene's objects start together; FixedUpdate while time runs, Update,
		/// the coroutines that are due, OnGUI; then this frame's input is gone.
		/// </summary>
		public static void Frame ()
		{
			if (pending != null) Load();
			frame++;
			Time.deltaTime = frameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && b.enabled))
			{
				b.started = true;
				Call(b, "Start");
			}
			if (Time.timeScale > 0) Each("FixedUpdate");
			Each("Update");
			foreach (Routine r in routines.ToList())
				if (!r.owner) routines.Remove(r);
				else if (r.frame < frame && Time.time + 0.0001f >= r.until) Step(r);
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.released.Clear();
			Input.axes.Clear();
			Input.touches = new Touch[0];
			GUI.click = null;
		}

		static void Load ()
		{
			int index = scenes.FindIndex(s => string.Equals(s.Key, pending, StringComparison.OrdinalIgnoreCase));
			string name = pending;
			pending = null;
			if (index < 0) throw new ArgumentException("no scene named " + name);
			foreach (GameObject o in objects.ToList()) Object.Destroy(o);
			routines.Clear();
			Application.loadedLevel = index;
			loading = true;
			scenes[index].Value();
			loading = false;
			Console.WriteLine("[scene] " + scenes[index].Key + " loaded");
			foreach (MonoBehaviour b in Behaviours()) Call(b, "Awake");
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Runs (MonoBehaviour b) { return b.started && b.enabled && b.gameObject.active && b; }

		/// <summary>An object shown or a behaviour turned on during this call waits for the next frame.</summary>
		static void Each (string method)
		{
			foreach (MonoBehaviour b in Behaviours().Where(Runs).ToList())
				if (Runs(b))
				{
					GUI.owner = b.gameObject;
					Call(b, method);
				}
		}

		/// <summary>Calls the method if the behaviour has it; one that returns IEnumerator runs as a coroutine.</summary>
		public static bool Call (MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return false;
			IEnumerator routine = m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) as IEnumerator;
			if (routine != null) Run(b, routine);
			return true;
		}

		/// <summary>Hands a message, such as OnMouseUp or OnTriggerEnter, to each behaviour of the object.</summary>
		public static bool Send (GameObject target, string method, params object[] args)
		{
			bool received = false;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				received |= Call(b, method, args);
			return received;
		}

		internal static void Run (MonoBehaviour owner, IEnumerator steps)
		{
			Step(new Routine { owner = owner, steps = steps });
		}

		/// <summary>Runs to the next yield: null waits a frame, WaitForSeconds that much game time.</summary>
		static void Step (Routine r)
		{
			if (!r.steps.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.until = wait == null ? 0 : Time.time + wait.seconds;
			r.frame = frame;
			if (!routines.Contains(r)) routines.Add(r);
		}

		/// <summary>The object at the path ("a/b" is the child b of a); hidden ones too if asked.</summary>
		public static GameObject Named (string path, bool hiddenToo)
		{
			return objects.FirstOrDefault(o => (hiddenToo || o.active) && At(o, path));
		}

		static bool At (GameObject o, string path)
		{
			int slash = path.LastIndexOf('/');
			if (slash < 0) return o.name == path;
			Transform up = o.transform.parent;
			return o.name == path.Substring(slash + 1) && up != null && At(up.gameObject, path.Substring(0, slash));
		}
	}
}
