// Engine stand-in: the frame loop that the host (the example or a test) drives, the message dispatch by
// name, coroutines and the clock. Each Step is one frame: Start for new components, Update, coroutines,
// LateUpdate, then the destroys of the frame take effect.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		// Runs a number of frames.
		public static void Run(int frames) { for (int i = 0; i < frames; i++) Step(); }

		public static void Step()
		{
			Time.Advance();
			Debug.drawnLines.Clear();
			foreach (Component c in Live(false)) { c.started = true; StartComponent(c); }
			foreach (Component c in Live()) Send(c, "Update", null);
			foreach (Component c in AllComponents())
				foreach (Coroutine co in c.coroutines.ToArray()) if (c.go.activeInHierarchy) co.Resume();
			foreach (Component c in Live()) Send(c, "LateUpdate", null);
			// Each enabled camera renders: the scripts on its object get the render messages.
			foreach (Camera cam in Camera.allCameras)
				foreach (string m in new[] { "OnPreCull", "OnPreRender", "OnPostRender" })
					foreach (Component c in Live().Where(c => c.go == cam.go)) Send(c, m, null);
			GUI.drawnText.Clear();
			foreach (Component c in Live()) Send(c, "OnGUI", null);
			float now = Time.time;
			foreach (var d in pendingDestroys.Where(p => p.Value <= now).ToArray())
			{
				pendingDestroys.Remove(d);
				DestroyNow(d.Key);
			}
			foreach (Component c in AllComponents()) c.coroutines.RemoveAll(co => co.finished);
			Input.EndFrame();
		}

		// The host's application events.
		public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused); }
		public static void Focus(bool focused) { Broadcast("OnApplicationFocus", focused); }
		public static void Quit() { Broadcast("OnApplicationQuit", null); }

		// Destroys every object and clears the clock, the input and the loaded resources (a fresh world).
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) if (g.transform.parent == null) DestroyNow(g);
			objects.Clear();
			pendingDestroys.Clear();
			Time.Reset();
			Input.Reset();
			Resources.cache.Clear();
			Object.loaded.Clear();
			Debug.drawnLines.Clear();
		}

		static void Broadcast(string message, object arg)
		{
			foreach (Component c in AllComponents()) if (c.awoken) Send(c, message, arg);
		}

		// Every component of every object, as the frame begins to go through them.
		static Component[] AllComponents() { return objects.ToArray().SelectMany(g => g.components.ToArray()).ToArray(); }

		// A behaviour counts while enabled; other components always do.
		static bool IsEnabled(Component c) { return !(c is Behaviour b) || b.enabled; }

		// The frame's components, started or not yet; each is checked as it comes, so one that an earlier
		// message destroyed, disabled or deactivated is passed over.
		static IEnumerable<Component> Live(bool started = true)
		{
			foreach (Component c in AllComponents())
				if (c && c.awoken && c.started == started && c.go.activeInHierarchy && IsEnabled(c)) yield return c;
		}

		static void StartComponent(Component c)
		{
			object r = Call(c, "Start", null);
			if (r is IEnumerator e && c is MonoBehaviour m) m.StartCoroutine(e);
		}

		// Awake, then OnEnable, when a component first finds itself in an active object.
		internal static void Wake(Component c)
		{
			if (!c.awoken)
			{
				c.awoken = true;
				Send(c, "Awake", null);
			}
			if (c && IsEnabled(c)) Send(c, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject g, bool nowActive)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (nowActive) Wake(c);
				else
				{
					if (c.awoken && IsEnabled(c)) Send(c, "OnDisable", null);
					foreach (Coroutine co in c.coroutines) co.finished = true;
				}
			}
			foreach (Transform child in g.transform.children.ToArray())
				if (child.gameObject.activeSelf) ActiveChanged(child.gameObject, nowActive);
		}

		internal static void ScheduleDestroy(Object o, float when) { pendingDestroys.Add(new KeyValuePair<Object, float>(o, when)); }

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			if (o is GameObject g)
			{
				foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
				bool active = g.activeInHierarchy;
				foreach (Component c in g.components.ToArray()) EndComponent(c, active);
				g.destroyed = true;
				g.transform.SetParent(null, false);
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				if (c is Transform) { DestroyNow(c.go); return; }
				EndComponent(c, c.go.activeInHierarchy);
				c.go.components.Remove(c);
			}
			else o.destroyed = true;
		}

		static void EndComponent(Component c, bool active)
		{
			if (active && c.awoken && IsEnabled(c)) Send(c, "OnDisable", null);
			foreach (Coroutine co in c.coroutines) co.finished = true;
			if (c.awoken) Send(c, "OnDestroy", null);
			c.destroyed = true;
		}

		internal static MethodInfo Find(Type type, string name)
		{
			var key = Tuple.Create(type, name);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderByDescending(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			return m;
		}

		// Calls a message on an object, as the engine does: any access level, with or without its argument.
		// An exception thrown by the message is logged, and the frame goes on.
		internal static object Call(Object target, string name, object arg)
		{
			MethodInfo m = Find(target.GetType(), name);
			if (m == null) return null;
			try
			{
				return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static void Send(Object target, string name, object arg) { Call(target, name, arg); }

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes()) if (t.FullName == name || t.Name == name) return t;
			return null;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone = true;
	}

	// A running coroutine: a stack of enumerators and what the top one waits for.
	public sealed class Coroutine : YieldInstruction
	{
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object waitFor;
		float resumeAt;
		int steppedFrame = -1;
		internal bool finished;

		internal Coroutine(IEnumerator routine)
		{
			if (routine == null) finished = true;
			else stack.Push(routine);
		}

		internal void Resume()
		{
			if (finished || steppedFrame == Time.frameCount) return;
			if (waitFor is WaitForSeconds && Time.time < resumeAt) return;
			if (waitFor is Coroutine c && !c.finished) return;
			if (waitFor is AsyncOperation a && !a.isDone) return;
			Step();
		}

		internal void Step()
		{
			steppedFrame = Time.frameCount;
			waitFor = null;
			while (!finished && stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); finished = true; return; }
				if (finished) return;
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator inner) { stack.Push(inner); continue; }
				waitFor = y;
				if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
				if (y is Coroutine c && c.finished) continue;
				return;
			}
			finished = true;
		}
	}

	public static class Time
	{
		public static float fixedStep = 1f / 60f;
		static float scale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get { return fixedStep; } }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }

		internal static void Advance()
		{
			frameCount++;
			deltaTime = fixedStep * scale;
			time += deltaTime;
			realtimeSinceStartup += fixedStep;
		}
		internal static void Reset()
		{
			time = deltaTime = realtimeSinceStartup = 0f;
			frameCount = 0;
			scale = 1f;
		}
	}
}
