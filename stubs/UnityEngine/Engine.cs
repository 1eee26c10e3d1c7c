// Stand-in for the Unity engine's player loop: the scene's objects, message methods, Invoke,
// coroutines, destruction and scene loads, all on scaled game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal sealed class Invocation
	{
		public MonoBehaviour target;
		public string method;
		public double due, rate;
	}

	internal sealed class CoroutineState
	{
		public MonoBehaviour owner;
		public IEnumerator routine;
		public double resumeAt;
		public int frame;
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<Invocation> Invokes = new List<Invocation>();
		internal static readonly List<CoroutineState> Coroutines = new List<CoroutineState>();
		internal static readonly List<Object> Doomed = new List<Object>();
		internal static readonly List<AsyncOperation> Loads = new List<AsyncOperation>();
		internal static readonly List<string> SceneNames = new List<string>();
		internal static readonly List<string> Output = new List<string>();
		internal static bool Building;
		internal static double Now;
		internal static int FrameCount;
		internal static string PendingScene;
		internal static string SceneName = "";
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Print(string line)
		{
			Output.Add(line);
			Console.WriteLine(line);
		}

		internal static void Reset()
		{
			Objects.Clear(); Invokes.Clear(); Coroutines.Clear(); Doomed.Clear(); Loads.Clear(); SceneNames.Clear(); Output.Clear();
			Building = false; Now = 0; FrameCount = 0; PendingScene = null; SceneName = "";
			Time.timeScale = 1; Time.deltaTime = 0; AudioListener.volume = 1;
			PlayerPrefs.DeleteAll();
			Input.Clear();
		}

		// ---- message methods ----

		internal static MethodInfo Find(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name + args), out MethodInfo m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
			return methods[(type, name + args)] = m;
		}

		/// <summary>Calls a message method if the component has it; an exception is printed and play goes on.</summary>
		internal static object Call(Component c, string name, params object[] args)
		{
			MethodInfo m = Find(c.GetType(), name, args.Length);
			if (m == null) return null;
			try { return m.Invoke(c, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (ArgumentException e) { Report(e); }
			return null;
		}

		internal static void Report(Exception e) =>
			Print(e.GetType().Name + ": " + e.Message + " (" + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");

		internal static void Send(GameObject go, string name, object value, bool children)
		{
			var targets = children ? go.GetComponentsInChildren<MonoBehaviour>() : go.GetComponents<MonoBehaviour>();
			bool received = false;
			foreach (MonoBehaviour mb in targets)
			{
				MethodInfo m = Find(mb.GetType(), name, 1) ?? Find(mb.GetType(), name, 0);
				if (m == null) continue;
				received = true;
				Call(mb, name, m.GetParameters().Length == 1 ? new[] { value } : new object[0]);
			}
			if (!received) Print("SendMessage " + name + " has no receiver!");
		}

		// ---- life cycle ----

		internal static void Added(Component c)
		{
			if (!Building && c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Wake(mb);
		}

		static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken || mb.destroyed) return;
			mb.awoken = true;
			Call(mb, "Awake");
			if (mb.enabled && !mb.destroyed) Call(mb, "OnEnable");
		}

		internal static void Activate(GameObject go)
		{
			if (Building) return;
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>())
			{
				if (!mb.awoken) Wake(mb);
				else if (mb.enabled) Call(mb, "OnEnable");
			}
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
				if (mb.awoken && mb.enabled) Call(mb, "OnDisable");
			Coroutines.RemoveAll(c => !c.owner.gameObject.activeInHierarchy);
		}

		/// <summary>Wakes every active object, in the order they were made.</summary>
		internal static void WakeAll()
		{
			Building = false;
			foreach (GameObject go in Objects.ToArray())
				if (go.activeInHierarchy)
					foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Wake(mb);
		}

		static IEnumerable<MonoBehaviour> Live() =>
			Objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>())
				.Where(mb => mb.enabled && mb.awoken).ToArray();

		/// <summary>Runs one frame of the given length in real seconds.</summary>
		internal static void Frame(float seconds)
		{
			FrameCount++;
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.smoothDeltaTime = Time.deltaTime;
			Now += Time.deltaTime;

			foreach (GameObject go in Objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray()) (c as IStepped)?.Step(Time.deltaTime);

			StartPending();
			foreach (MonoBehaviour mb in Live())
				if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "Update");

			// At timeScale 0 no coroutine is advanced in this stub. In Unity, a coroutine that
			// yields null still resumes every frame while paused.
			if (Time.timeScale > 0)
			{
				RunInvokes();
				RunCoroutines();
			}
			foreach (MonoBehaviour mb in Live()) if (mb.started && !mb.destroyed) Call(mb, "LateUpdate");
			foreach (MonoBehaviour mb in Live()) if (mb.started && !mb.destroyed) Call(mb, "OnGUI");

			EndOfFrame();
			Input.Clear();
		}

		/// <summary>Wakes what is new and runs Start on every live behaviour that has not started.</summary>
		internal static void StartPending()
		{
			WakeAll();
			foreach (MonoBehaviour mb in Live())
				if (!mb.started && !mb.destroyed) { mb.started = true; Call(mb, "Start"); }
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float delay, float rate) =>
			Invokes.Add(new Invocation { target = mb, method = method, due = Now + delay, rate = rate });

		static void RunInvokes()
		{
			foreach (Invocation i in Invokes.OrderBy(i => i.due).ToArray())
			{
				while (Invokes.Contains(i) && Now >= i.due - 1e-6)
				{
					if (i.target.destroyed) { Invokes.Remove(i); break; }
					if (!i.target.gameObject.activeInHierarchy) break;
					if (i.rate > 0) i.due += i.rate; else Invokes.Remove(i);
					Call(i.target, i.method);
					if (i.rate <= 0) break;
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var state = new CoroutineState { owner = owner, routine = routine, frame = FrameCount };
			if (routine != null && Advance(state)) Coroutines.Add(state);
			return new Coroutine();
		}

		static bool Advance(CoroutineState state)
		{
			bool more;
			try { more = state.routine.MoveNext(); }
			catch (Exception e) { Report(e); return false; }
			// Only WaitForSeconds delays a coroutine in this stub. Any other yielded value, such
			// as a nested Coroutine or an AsyncOperation, resumes on the next frame, while Unity
			// waits for that coroutine or operation to finish.
			if (more && state.routine.Current is WaitForSeconds w) state.resumeAt = Now + w.seconds;
			else state.resumeAt = Now;
			return more;
		}

		static void RunCoroutines()
		{
			foreach (CoroutineState c in Coroutines.ToArray())
			{
				if (!Coroutines.Contains(c)) continue;
				if (c.owner.destroyed) { Coroutines.Remove(c); continue; }
				if (c.frame == FrameCount || Now < c.resumeAt - 1e-6) continue;
				c.frame = FrameCount;
				if (!Advance(c)) Coroutines.Remove(c);
			}
		}

		// ---- destruction and scenes ----

		internal static void Destroy(Object obj)
		{
			if (obj && !Doomed.Contains(obj)) Doomed.Add(obj);
		}

		/// <summary>
		/// Destroyed objects only get flags set and are removed from the list. Neither OnDisable
		/// nor OnDestroy is called in this stub, while Unity calls both.
		/// </summary>
		static void Kill(GameObject go)
		{
			foreach (Transform t in go.transform.children.ToArray()) Kill(t.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			Objects.Remove(go);
		}

		static void EndOfFrame()
		{
			foreach (Object obj in Doomed.ToArray())
			{
				if (obj is GameObject go)
				{
					go.transform.parent?.children.Remove(go.transform);
					Kill(go);
				}
				else if (obj is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			Doomed.Clear();

			foreach (AsyncOperation op in Loads.ToArray())
				if (op.allowSceneActivation) { Loads.Remove(op); LoadScene(op.scene); }

			if (PendingScene != null)
			{
				string scene = PendingScene;
				PendingScene = null;
				// The new scene brings no objects in this stub; only the name changes after the
				// old root objects are removed.
				foreach (GameObject go in Objects.Where(g => g.transform.parent == null && !g.keep).ToArray()) Kill(go);
				Invokes.RemoveAll(i => i.target.destroyed);
				Coroutines.RemoveAll(c => c.owner.destroyed);
				SceneName = scene;
			}
		}

		internal static void LoadScene(string name)
		{
			Print("LoadLevel " + name);
			PendingScene = name;
		}

		internal static int SceneIndex(string name)
		{
			if (!SceneNames.Contains(name)) SceneNames.Add(name);
			return SceneNames.IndexOf(name);
		}

		internal static GameObject FindPath(string path, bool inactive)
		{
			string[] parts = path.Split('/');
			foreach (GameObject root in Objects.Where(g => g.transform.parent == null && g.name == parts[0]).ToArray())
			{
				Transform t = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts.Skip(1)));
				if (t != null && (inactive || t.gameObject.activeInHierarchy)) return t.gameObject;
			}
			return null;
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			bool building = Building;
			Building = true;
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map.ToArray())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			Building = building;
			if (copy.activeInHierarchy) Activate(copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = go;
			Transform st = source.transform;
			if (st is RectTransform srt)
			{
				go.components[0] = new RectTransform { gameObject = go, anchoredPosition = srt.anchoredPosition, sizeDelta = srt.sizeDelta };
			}
			Transform t = go.transform;
			map[st] = t;
			t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
			if (parent != null) { t.parentTransform = parent; parent.children.Add(t); }
			foreach (Component c in source.components.Skip(1))
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = go;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform child in st.children) CopyTree(child.gameObject, t, map);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			// Every instance field is copied in this stub, private and non-serialized ones
			// included. Unity's Instantiate copies only serialized fields, and the rest start at
			// their defaults.
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue(value, out object mapped)) return mapped;
			if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				var copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			// Any other reference, such as a List, is shared between the original and the copy in
			// this stub, while Unity gives the clone its own deserialized list.
			return value;
		}
	}

	/// <summary>An engine component that moves on its own each frame (bodies, agents).</summary>
	internal interface IStepped
	{
		void Step(float deltaTime);
	}
}
