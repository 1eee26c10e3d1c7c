// The stand-in's own host API (not Unity's): builds a scene's objects, fills their fields, runs
// frames, and delivers input, triggers, collisions, pointer events and button clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine.Hosting
{
	/// <summary>
	/// Drives a scene with no physics or rendering behind it, calling the scene's methods directly.
	/// Reset clears the engine, the prefs and the game's static fields. Create builds objects and
	/// fills their null engine-typed public fields with blank objects, giving such arrays 25 blanks
	/// each. SetField parses text into fields, and Wait, Trigger, Collide, Pointer and Click then
	/// run frames and deliver events on request.
	/// </summary>
	public static class Host
	{
		public const float FrameTime = 1f / 60;
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>Every line printed since the last Reset.</summary>
		public static IReadOnlyList<string> Output => Engine.Output;

		/// <summary>Starts over as a fresh program: no objects, no prefs, no game statics, scene "".</summary>
		public static void Reset()
		{
			Engine.Reset();
			foreach (Type t in GameTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		}

		static IEnumerable<Assembly> Loaded()
		{
			// Loads the assemblies that the running program references, so the game's classes are found by name.
			var seen = new HashSet<string>();
			var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
			foreach (string file in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
			{
				string name = System.IO.Path.GetFileNameWithoutExtension(file);
				if (!new[] { "System", "Microsoft", "xunit", "testhost", "Newtonsoft", "NuGet", "coverlet" }.Any(name.StartsWith))
					try { queue.Enqueue(Assembly.LoadFrom(file)); } catch (BadImageFormatException) { }
			}
			while (queue.Count > 0)
			{
				Assembly a = queue.Dequeue();
				if (!seen.Add(a.FullName)) continue;
				yield return a;
				foreach (AssemblyName r in a.GetReferencedAssemblies())
					if (!r.Name.StartsWith("System") && !r.Name.StartsWith("Microsoft") && !r.Name.StartsWith("xunit") && !seen.Contains(r.FullName))
						try { queue.Enqueue(Assembly.Load(r)); } catch (System.IO.IOException) { }
			}
		}

		static Type[] gameTypes;
		static IEnumerable<Type> GameTypes() => gameTypes ?? (gameTypes = Loaded().Where(a => a != typeof(GameObject).Assembly)
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
				.Where(t => typeof(Object).IsAssignableFrom(t) && !t.IsGenericTypeDefinition).ToArray());

		public static Type FindType(string name) =>
			typeof(GameObject).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && t.IsPublic)
			?? GameTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));

		public static string Scene
		{
			get => Engine.SceneName;
			set { Engine.SceneName = value; Engine.SceneIndex(value); }
		}

		public static void SetPref(string key, string value)
		{
			if (int.TryParse(value, NumberStyles.Integer, Inv, out int i)) PlayerPrefs.SetInt(key, i);
			else if (float.TryParse(value, NumberStyles.Float, Inv, out float f)) PlayerPrefs.SetFloat(key, f);
			else PlayerPrefs.SetString(key, value);
		}

		public static string Prefs() =>
			string.Join("\n", PlayerPrefs.Values.Select(p => p.Key + " = " + Format(p.Value)));

		/// <summary>An object at PATH (including inactive ones), or null.</summary>
		public static GameObject Find(string path) => Engine.FindPath(path, true);

		/// <summary>
		/// Makes a GameObject at PATH (parents made as needed) with the named components. It wakes
		/// when the scene next runs; its null public engine-typed fields get blank objects under PATH.
		/// </summary>
		public static GameObject Create(string path, params string[] components)
		{
			Engine.Building = true;
			GameObject go = Find(path);
			if (go == null)
			{
				int slash = path.LastIndexOf('/');
				go = new GameObject(path.Substring(slash + 1));
				if (slash > 0) go.transform.SetParent((Find(path.Substring(0, slash)) ?? Create(path.Substring(0, slash))).transform, false);
			}
			foreach (string name in components)
			{
				Type type = FindType(name) ?? throw new ArgumentException("no component class " + name);
				Component c = type == typeof(Transform) ? go.transform : go.AddComponent(type);
				FillBlanks(c, path);
			}
			return go;
		}

		static bool IsEngineObject(Type t) =>
			t == typeof(GameObject) || (typeof(Object).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly);

		static Object Blank(Type t, string name, string path)
		{
			if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject))
			{
				var asset = (Object)Activator.CreateInstance(t, true);
				asset.name = name;
				return asset;
			}
			GameObject go = Create(path + "/" + name);
			if (t == typeof(GameObject)) return go;
			return t == typeof(Transform) ? go.transform : go.GetComponent(t) ?? go.AddComponent(t);
		}

		static void FillBlanks(Component c, string path)
		{
			if (c.GetType().Assembly == typeof(GameObject).Assembly) return;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				Type t = f.FieldType;
				if (IsEngineObject(t) && f.GetValue(c) as Object == null && t != typeof(Object))
					f.SetValue(c, Blank(t, f.Name, path));
				else if (t.IsArray && IsEngineObject(t.GetElementType()) && f.GetValue(c) == null)
				{
					Array a = Array.CreateInstance(t.GetElementType(), 25);
					for (int i = 0; i < a.Length; i++) a.SetValue(Blank(t.GetElementType(), f.Name + i, path), i);
					f.SetValue(c, a);
				}
			}
		}

		/// <summary>Sets PATH.CLASS.FIELD from text: a number, true/false, text, a comma list, or an object's path.</summary>
		public static void SetField(string spec, string value)
		{
			string[] parts = spec.Split('.');
			if (parts.Length < 3) throw new ArgumentException("expected PATH.CLASS.FIELD: " + spec);
			string path = string.Join(".", parts.Take(parts.Length - 2));
			Component c = Component(path, parts[parts.Length - 2]);
			FieldInfo f = c.GetType().GetField(parts[parts.Length - 1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?? throw new ArgumentException("no field " + spec);
			f.SetValue(c, Parse(f.FieldType, value));
		}

		public static Component Component(string path, string className)
		{
			GameObject go = Find(path) ?? throw new ArgumentException("no object " + path);
			return go.components.FirstOrDefault(x => x.GetType().Name == className)
				?? throw new ArgumentException("no " + className + " on " + path);
		}

		static object Parse(Type t, string text)
		{
			if (t == typeof(string)) return text;
			if (text == "null" && !t.IsValueType) return null;
			if (t == typeof(bool)) return bool.Parse(text);
			if (t.IsEnum) return Enum.Parse(t, text);
			if (t == typeof(Vector3) || t == typeof(Vector2))
			{
				float[] v = text.Split(',').Select(x => float.Parse(x, Inv)).ToArray();
				return t == typeof(Vector2) ? (object)new Vector2(v[0], v[1]) : new Vector3(v[0], v[1], v[2]);
			}
			if (t.IsPrimitive) return Convert.ChangeType(text, t, Inv);
			if (t.IsArray)
			{
				string[] items = text.Split(',').Select(x => x.Trim()).ToArray();
				Array a = Array.CreateInstance(t.GetElementType(), items.Length);
				for (int i = 0; i < items.Length; i++) a.SetValue(Parse(t.GetElementType(), items[i]), i);
				return a;
			}
			if (!typeof(Object).IsAssignableFrom(t)) throw new ArgumentException("cannot set a " + t.Name);
			if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject)) return Blank(t, text, null);
			GameObject go = Find(text) ?? throw new ArgumentException("no object " + text);
			if (t.IsInstanceOfType(go)) return go;
			return go.GetComponent(t) ?? throw new ArgumentException("no " + t.Name + " on " + text);
		}

		/// <summary>Runs frames of 1/60 s for the given game-clock-independent seconds.</summary>
		public static void Wait(float seconds)
		{
			// Unlike Unity, where frame length follows the real frame rate, every frame here lasts
			// exactly 1/60 s and at least one frame runs, so Wait(0.5) runs 30 frames.
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++) Engine.Frame(FrameTime);
		}

		// ---- input for the next frame ----

		public static void Key(KeyCode key) => Input.Keys.Add(key);

		public static void Mouse(string kind, float x, float y, GameObject under = null)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.MouseDown = kind == "down";
			Input.MouseHeld = kind == "held";
			Input.MouseUp = kind == "up";
			Input.UnderMouse = under;
		}

		public static void Touch(int id, float x, float y, TouchPhase phase) =>
			Input.TouchList.Add(new Touch { fingerId = id, position = new Vector2(x, y), phase = phase });

		// ---- events ----

		internal static Collider ColliderOf(GameObject go) => go.GetComponent<Collider>() ?? go.AddComponent<BoxCollider>();

		/// <summary>OnTriggerEnter/Stay/Exit ("enter", "stay", "exit") on TARGET with OTHER's collider.</summary>
		public static void Trigger(string kind, GameObject target, GameObject other)
		{
			Engine.StartPending();
			string method = "OnTrigger" + char.ToUpper(kind[0]) + kind.Substring(1);
			// Unity sends trigger messages only when physics finds an overlap; here the message is
			// sent on request, and OTHER gets a BoxCollider if it has no collider.
			Collider col = ColliderOf(other);
			foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour>()) Engine.Call(mb, method, col);
		}

		/// <summary>OnCollisionEnter on TARGET with a Collision from OTHER.</summary>
		public static void Collide(GameObject target, GameObject other)
		{
			Engine.StartPending();
			ColliderOf(other);
			Vector3 v = other.GetComponent<Rigidbody>()?.velocity ?? Vector3.zero;
			var collision = new Collision
			{
				gameObject = other,
				relativeVelocity = v - (target.GetComponent<Rigidbody>()?.velocity ?? Vector3.zero),
				contacts = new[] { new ContactPoint { point = other.transform.position, normal = (target.transform.position - other.transform.position).normalized } }
			};
			foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour>()) Engine.Call(mb, "OnCollisionEnter", collision);
		}

		/// <summary>The EventSystems handlers ("down", "up", "drag", "enter") of TARGET, for pointer ID (-1 the mouse, else a finger).</summary>
		public static void Pointer(GameObject target, string kind, float x, float y, int id = -1)
		{
			Engine.StartPending();
			var data = new PointerEventData { position = new Vector2(x, y), pointerId = id, pressEventCamera = Camera.main };
			// No raycast picks the target as Unity's EventSystem does; the handlers on every
			// component of the given TARGET are called directly.
			foreach (Component c in target.components.ToArray())
			{
				try
				{
					if (kind == "down" && c is IPointerDownHandler d) d.OnPointerDown(data);
					if (kind == "up" && c is IPointerUpHandler u) u.OnPointerUp(data);
					if (kind == "drag" && c is IDragHandler g) g.OnDrag(data);
					if (kind == "enter" && c is IPointerEnterHandler e) e.OnPointerEnter(data);
				}
				catch (Exception e) { Engine.Report(e); }
			}
		}

		/// <summary>Calls a public method of a component on TARGET, as a UI button does.</summary>
		public static void Click(GameObject target, string method, string arg = null)
		{
			Engine.StartPending();
			int count = arg == null ? 0 : 1;
			// Where a Unity Button invokes its configured onClick listeners, this calls the first
			// public method with this name and argument count found on TARGET's MonoBehaviours.
			foreach (MonoBehaviour mb in target.GetComponents<MonoBehaviour>())
			{
				MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == count);
				if (m == null) continue;
				Engine.Call(mb, method, count == 0 ? new object[0] : new[] { Parse(m.GetParameters()[0].ParameterType, arg) });
				return;
			}
			throw new ArgumentException("no public " + method + " on " + target.name);
		}

		// ---- show ----

		public static string Show(GameObject go)
		{
			var sb = new StringBuilder();
			sb.Append(go.name).Append(" active=").Append(go.activeSelf ? "true" : "false")
				.Append(" position=").Append(go.transform.position);
			foreach (Component c in go.components.Skip(1))
			{
				Type t = c.GetType();
				bool engine = t.Assembly == typeof(GameObject).Assembly;
				foreach (MemberInfo m in t.GetMembers(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public))
				{
					if (engine && (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(Behaviour) || m.DeclaringType == typeof(Object))) continue;
					object value;
					if (m is FieldInfo f) value = f.GetValue(c);
					else if (engine && m is PropertyInfo p && p.GetIndexParameters().Length == 0 && p.CanRead && !p.GetMethod.IsStatic) value = p.GetValue(c);
					else continue;
					sb.Append('\n').Append("  ").Append(t.Name).Append('.').Append(m.Name).Append(" = ").Append(Format(value));
				}
				if (c is Animator a)
					foreach (var p in a.parameters) sb.Append("\n  Animator.").Append(p.Key).Append(" = ").Append(Format(p.Value));
			}
			return sb.ToString();
		}

		static string Format(object v)
		{
			switch (v)
			{
				case null: return "null";
				case Object o: return o ? o.name : "null";
				case string s: return "\"" + s + "\"";
				case float f: return f.ToString("0.###", Inv);
				case double d: return d.ToString("0.###", Inv);
				case bool b: return b ? "true" : "false";
				case IEnumerable e when !(v is string): return "[" + string.Join(", ", e.Cast<object>().Select(Format)) + "]";
				default: return Convert.ToString(v, Inv);
			}
		}
	}
}
