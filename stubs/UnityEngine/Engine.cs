// Stand-in for the Unity engine's player loop, the part a host drives: scenes registered by name
// and built by code, the messages Unity sends by name (Awake, OnEnable, Start, Update, OnDisable),
// Invoke and coroutines on scaled time, and frames of a fixed length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameLength = 1f / 60f;
		const double Slack = 1e-4;

		class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		internal static readonly List<Transform> roots = new List<Transform>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<Timer> invokes = new List<Timer>();
		static readonly List<Timer> routines = new List<Timer>();
		static bool building, inFrame;
		static string nextScene;
		static int frame;
		static double now;

		/// <summary>
		/// The objects at the top of the scene, in the order they were made.
		/// </summary>
		public static Transform[] Roots { get { return roots.ToArray(); } }

		public static void Register(string scene, Action builder)
		{
			scenes[scene] = builder;
		}

		/// <summary>
		/// Empties the scene, the timers and the clock, and forgets the PlayerPrefs held in memory,
		/// as quitting the program does.
		/// </summary>
		public static void Reset()
		{
			Unload();
			now = frame = 0;
			nextScene = null;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.reachability = null;
			PlayerPrefs.Forget();
		}

		/// <summary>
		/// Removes the scene's objects and builds the named scene, sending no message while it
		/// builds; then Awake and OnEnable go to the active objects in hierarchy order. Asked for
		/// during a frame, the load happens when the frame ends.
		/// </summary>
		public static void LoadLevel(string scene)
		{
			if (inFrame)
			{
				nextScene = scene;
				return;
			}
			Unload();
			building = true;
			try
			{
				scenes[scene]();
			}
			finally
			{
				building = false;
			}
			foreach (Transform root in Roots)
				Sync(root.gameObject);
		}

		static void Unload()
		{
			foreach (GameObject g in All())
				g.destroyed = true;
			roots.Clear();
			invokes.Clear();
			routines.Clear();
		}

		/// <summary>
		/// Runs frames for the given unscaled time.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / FrameLength); n > 0; n--)
				Frame();
		}

		/// <summary>
		/// One frame: Start for live scripts not started yet (and for those they bring to life),
		/// Update, then the invokes and coroutines that are due.
		/// </summary>
		public static void Frame()
		{
			inFrame = true;
			try
			{
				frame++;
				Time.deltaTime = FrameLength * Time.timeScale;
				now += Time.deltaTime;
				List<Behaviour> fresh;
				while ((fresh = Live().Where(b => !b.started).ToList()).Count > 0)
					foreach (Behaviour b in fresh)
						if (b.live && !b.started)
						{
							b.started = true;
							Send(b, "Start");
						}
				foreach (Behaviour b in Live())
					if (b.live && b.started && !b.gameObject.destroyed)
						Send(b, "Update");
				foreach (Timer t in invokes.Where(Due).OrderBy(t => t.due).ToList())
					if (invokes.Remove(t) && !Send(t.owner, t.method))
						Console.Error.WriteLine("Trying to Invoke method: " + t.owner.GetType().Name + "." + t.method + " couldn't be called.");
				foreach (Timer t in routines.Where(Due).ToList())
					if (routines.Contains(t))
						Step(t);
			}
			finally
			{
				inFrame = false;
			}
			if (nextScene != null)
			{
				string scene = nextScene;
				nextScene = null;
				LoadLevel(scene);
			}
		}

		static bool Due(Timer t)
		{
			return t.frame < frame && t.due <= now + Slack;
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add(new Timer { owner = owner, method = method, due = now + delay, frame = frame });
		}

		internal static void Cancel(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(t => t.owner == owner && (method == null || t.method == method));
		}

		/// <summary>
		/// Runs the coroutine to its first yield; null then waits a frame and WaitForSeconds its
		/// scaled time.
		/// </summary>
		internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			Timer t = new Timer { owner = owner, routine = routine };
			routines.Add(t);
			Step(t);
		}

		internal static void StopRoutines(Behaviour owner)
		{
			routines.RemoveAll(t => t.owner == owner);
		}

		static void Step(Timer t)
		{
			t.frame = frame;
			if (!t.routine.MoveNext())
			{
				routines.Remove(t);
				return;
			}
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.due = now + (wait == null ? 0 : wait.seconds);
		}

		/// <summary>
		/// Brings an object and its children in line with their state: Awake once when first
		/// active in the hierarchy, OnEnable or OnDisable as a script goes live or stops, and the
		/// coroutines of an object that goes inactive stopped.
		/// </summary>
		internal static void Sync(GameObject g)
		{
			if (building || g.destroyed)
				return;
			foreach (Behaviour b in g.GetComponents<Behaviour>())
			{
				if (g.activeInHierarchy && !b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
				if (g.activeInHierarchy && b.enabled && !b.live)
				{
					b.live = true;
					Send(b, "OnEnable");
				}
				else if (!(g.activeInHierarchy && b.enabled) && b.live)
				{
					b.live = false;
					Send(b, "OnDisable");
				}
				if (!g.activeInHierarchy)
					StopRoutines(b);
			}
			foreach (Transform child in g.transform.children.ToArray())
				Sync(child.gameObject);
		}

		static bool Send(Behaviour b, string message)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type type = b.GetType(); type != typeof(Behaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, flags, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
					return true;
				}
			}
			return false;
		}

		static List<GameObject> All()
		{
			List<GameObject> all = new List<GameObject>();
			foreach (Transform root in roots)
				Walk(root, all);
			return all;
		}

		static void Walk(Transform t, List<GameObject> all)
		{
			all.Add(t.gameObject);
			foreach (Transform child in t.children)
				Walk(child, all);
		}

		internal static IEnumerable<GameObject> Active()
		{
			return All().Where(g => g.activeInHierarchy);
		}

		static List<Behaviour> Live()
		{
			return All().SelectMany(g => g.GetComponents<Behaviour>()).Where(b => b.live).ToList();
		}
	}
}
