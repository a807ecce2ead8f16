// Stand-in for the Unity engine: the world, its frame loop, lifecycle messages, coroutines, scene
// loading and Instantiate. The host drives it through the public members of Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.05f;
		internal static List<GameObject> Objects = new List<GameObject>();
		internal static bool BuildingAsset;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static List<Behaviour> pendingAwake;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static Dictionary<Tuple<Type, string, int>, MethodInfo> methods = new Dictionary<Tuple<Type, string, int>, MethodInfo>();
		static string sceneToLoad;
		internal static List<WWW> Requests = new List<WWW>();
		public static bool QuitRequested { get; internal set; }
		public static string ActiveScene { get; private set; }

		// Starts a new, empty world: no objects, time at zero, no input, empty PlayerPrefs.
		public static void Reset()
		{
			Objects = new List<GameObject>();
			coroutines = new List<Coroutine>();
			toDestroy = new List<KeyValuePair<Object, float>>();
			scenes = new Dictionary<string, Action>();
			Requests = new List<WWW>();
			pendingAwake = null;
			sceneToLoad = null;
			ActiveScene = null;
			QuitRequested = false;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Resources.Reset();
			UI.Selectable.allSelectables.Clear();
			EventSystems.EventSystem.current = null;
			Random.InitState(Environment.TickCount);
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		// Builds the named scene now: every object not kept by DontDestroyOnLoad goes, then the
		// scene's objects are made and Awake runs once all of them exist.
		public static void LoadScene(string name)
		{
			foreach (GameObject go in Objects.ToList())
				if (!go.keptOnLoad && go.transform.parent == null && !go.destroyed) DestroyNow(go);
			ActiveScene = name;
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			Deferred(() => { build(); Serialization.InitializeScene(Objects); });
		}
		internal static void RequestLoad(string name) { sceneToLoad = name; }

		// Makes a prefab asset: objects built here are not part of the world and get no messages.
		public static GameObject BuildAsset(Func<GameObject> build)
		{
			bool was = BuildingAsset;
			BuildingAsset = true;
			try
			{
				GameObject go = build();
				foreach (Transform t in go.transform.Tree()) Serialization.Initialize(t.gameObject);
				return go;
			}
			finally { BuildingAsset = was; }
		}

		static void Deferred(Action build)
		{
			bool outer = pendingAwake == null;
			if (outer) pendingAwake = new List<Behaviour>();
			build();
			if (!outer) return;
			List<Behaviour> list = pendingAwake;
			pendingAwake = null;
			foreach (Behaviour b in list) Awake(b);
		}

		internal static void Added(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || c.gameObject.isAsset || !c.gameObject.activeInHierarchy) return;
			if (pendingAwake != null) pendingAwake.Add(b);
			else Awake(b);
		}

		static void Awake(Behaviour b)
		{
			if (b.awoken || b.destroyed || !b.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabled && !b.destroyed) Call(b, "OnEnable");
		}

		internal static void Activate(GameObject go)
		{
			if (go.isAsset) return;
			foreach (Transform t in go.transform.Tree().Where(x => x.gameObject.activeInHierarchy).ToList())
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToList())
				{
					if (!b.awoken) Awake(b);
					else if (b.enabled) Call(b, "OnEnable");
				}
		}

		internal static void Deactivate(GameObject go)
		{
			if (go.isAsset) return;
			foreach (Transform t in go.transform.Tree().ToList())
				foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>().ToList())
				{
					coroutines.RemoveAll(c => c.owner == b);
					if (b.awoken && b.enabled) Call(b, "OnDisable");
				}
		}

		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			var key = Tuple.Create(type, name, parameters);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
			return methods[key] = m;
		}

		// Calls a message method (Awake, Update, OnMouseDown ...) when the behaviour has one.
		internal static void Call(Behaviour b, string message)
		{
			MethodInfo m = FindMethod(b.GetType(), message, 0);
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, null);
				// Any message whose method returns IEnumerator runs as a coroutine here, Update
				// and LateUpdate included; Unity runs Start that way but does not accept Update as
				// a coroutine.
				if (result is IEnumerator routine && b is MonoBehaviour mb) Run(mb, routine, message);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		// Sends a message to every active, enabled behaviour of the object, as the engine does for
		// mouse events.
		public static void Send(GameObject go, string message)
		{
			if (go == null || !go.activeInHierarchy) return;
			foreach (Behaviour b in go.components.OfType<Behaviour>().ToList())
				if (b.enabled && !b.destroyed) Call(b, message);
		}

		public static void Destroy(Object obj, float delay)
		{
			if (obj is null || obj.destroyed) return;
			toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			// A component destroyed on its own gets no OnDisable or OnDestroy call here, unlike
			// Unity, which sends both to a destroyed behaviour.
			if (go == null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				coroutines.RemoveAll(x => x.owner == c);
				return;
			}
			foreach (Transform t in go.transform.Tree().Reverse().ToList())
			{
				GameObject g = t.gameObject;
				foreach (Behaviour b in g.components.OfType<Behaviour>().ToList())
				{
					if (b.awoken && b.enabled && g.activeInHierarchy) Call(b, "OnDisable");
					if (b.awoken) Call(b, "OnDestroy");
				}
				foreach (Component c in g.components) c.destroyed = true;
				coroutines.RemoveAll(x => x.owner != null && x.owner.gameObject == g);
				g.destroyed = true;
				Objects.Remove(g);
				UI.Selectable.allSelectables.RemoveAll(s => s.gameObject == g);
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		// One frame: the answers to the requests made before, Start, Update, coroutines, LateUpdate,
		// then the end of the frame (destroyed objects go, a requested scene loads) and time moves
		// on by one step.
		public static void Frame()
		{
			foreach (WWW r in Requests.ToList()) r.Wait();
			foreach (Behaviour b in Behaviours().Where(x => !x.started).ToList())
				if (!b.started && Runnable(b)) { b.started = true; Call(b, "Start"); }
			// Frame sends no FixedUpdate and applies no Rigidbody2D velocity, unlike Unity, whose
			// frames also run physics steps.
			foreach (Behaviour b in Behaviours().ToList())
				if (b.started && Runnable(b)) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToList())
				if (!c.done && !(c.waitingOn is WaitForEndOfFrame)) Step(c);
			foreach (Behaviour b in Behaviours().ToList())
				if (b.started && Runnable(b)) Call(b, "LateUpdate");
			foreach (Coroutine c in coroutines.ToList())
				if (!c.done && c.waitingOn is WaitForEndOfFrame) { c.waitingOn = null; Step(c); }
			DestroyDue();
			if (sceneToLoad != null)
			{
				string s = sceneToLoad;
				sceneToLoad = null;
				LoadScene(s);
				// What the new scene's Awake destroyed is gone before its first Start, as in Unity.
				DestroyDue();
			}
			Time.Advance();
			Input.EndFrame();
		}

		static void DestroyDue()
		{
			foreach (var d in toDestroy.ToList())
				if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
		}

		static IEnumerable<Behaviour> Behaviours() { return Objects.ToList().SelectMany(g => g.components.OfType<Behaviour>()); }
		static bool Runnable(Behaviour b) { return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy; }

		// Requests whose answers the next frame hands over, or whose coroutines have yet to go on.
		public static int PendingRequests { get { Requests.RemoveAll(r => r.isDone && !coroutines.Any(c => c.waitingOn == r)); return Requests.Count; } }

		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			foreach (Coroutine c in coroutines.Where(x => x.owner == owner && which(x)).ToList()) { c.done = true; coroutines.Remove(c); }
		}

		static readonly object nextFrame = new object();

		static bool Ready(Coroutine c)
		{
			object w = c.waitingOn;
			if (w == null) return true;
			if (w == nextFrame) return Time.frameCount >= c.resumeFrame;
			if (w is WaitForSeconds) return Time.time >= c.resumeAt;
			if (w is Coroutine child) return child.done;
			if (w is WWW www) return www.isDone;
			return true;
		}

		// Runs the coroutine until it yields something that is not ready yet.
		static void Step(Coroutine c)
		{
			if (c.done || !Ready(c)) return;
			c.waitingOn = null;
			bool moved;
			try { moved = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); moved = false; }
			if (!moved || c.owner.destroyed)
			{
				Finish(c);
				return;
			}
			object y = c.routine.Current;
			if (y is IEnumerator nested) y = Run(c.owner, nested, null);
			if (y is WaitForSeconds wfs) c.resumeAt = Time.time + wfs.seconds;
			if (y == null || y is bool) { y = nextFrame; c.resumeFrame = Time.frameCount + 1; }
			c.waitingOn = y;
			if (y is Coroutine || y is WWW) Step(c);
		}

		static void Finish(Coroutine c)
		{
			c.done = true;
			coroutines.Remove(c);
			// A coroutine waiting on this one goes on at once, as in Unity.
			foreach (Coroutine parent in coroutines.Where(p => p.waitingOn == c).ToList()) Step(parent);
		}

		internal static IEnumerator InvokeLater(MonoBehaviour owner, string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			FindMethod(owner.GetType(), methodName, 0)?.Invoke(owner, null);
		}

		// Instantiate: a new live copy of the object and its children; Awake runs once all of it
		// is there.
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = null;
			Deferred(() =>
			{
				Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
				copy = CopyTree(source, null, map);
				foreach (var pair in map)
					if (pair.Key is Component) Serialization.Copy((Component)pair.Key, (Component)pair.Value, map);
				copy.name = source.name + "(Clone)";
				if (position.HasValue) copy.transform.position = position.Value;
				if (rotation.HasValue) copy.transform.rotation = rotation.Value;
				foreach (Transform t in copy.transform.Tree())
					foreach (Component c in t.gameObject.components) Added(c);
			});
			return original is GameObject ? (Object)copy : copy.GetComponent(original.GetType());
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.activeFlag = source.activeFlag;
			map[source] = go;
			if (source.transform.GetType() != typeof(Transform)) go.AddComponent(source.transform.GetType());
			map[source.transform] = go.transform;
			if (parent != null) go.transform.Attach(parent);
			foreach (Component c in source.components.Skip(1))
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = go;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children) CopyTree(child.gameObject, go.transform, map);
			return go;
		}
	}
}
