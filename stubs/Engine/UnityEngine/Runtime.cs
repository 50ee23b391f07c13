// Stand-in for Unity's player loop: frames with simulated time, Start before the first Update, coroutines,
// deferred Destroy and level loads, the scene table (scenes.json + data/), and blank objects for missing scene content.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	internal static class Runtime
	{
		/// <summary>
		/// Every frame advances simulated time by this fixed step, whereas Unity measures real
		/// elapsed time.
		/// </summary>
		internal const float FrameTime = 0.05f;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static string loadedLevel = "";
		internal static double time;
		internal static int frame;
		internal static Action<string> output = Console.WriteLine;
		internal static readonly List<string> log = new List<string>();

		static readonly List<(string name, bool additive)> pendingLevels = new List<(string, bool)>();
		static readonly List<Object> pendingDestroy = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<GameObject> sceneRoots = new List<GameObject>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Assembly engine = typeof(Runtime).Assembly;
		static JsonElement table;
		static string dataFolder;
		static HashSet<string> appClasses;

		sealed class Routine
		{
			internal MonoBehaviour owner;
			internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			internal object wait;
			internal double until;
			internal int steppedFrame;
			internal readonly Coroutine handle = new Coroutine();
		}

		internal static void Write(string message)
		{
			log.Add(message);
			output?.Invoke(message);
		}

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string where = (e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Contains(" in ") || l.StartsWith("at ")) ?? "";
			Write("[error] " + e.GetType().Name + ": " + e.Message + " " + where);
		}

		// ---- world set-up ----

		internal static void Boot(string tablePath)
		{
			table = JsonDocument.Parse(File.ReadAllText(tablePath)).RootElement;
			dataFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(tablePath)), "data");
			appClasses = null;
			UnityMoneyFormat();
			Reset();
		}

		// Unity's runtime formats id-ID money without decimals ("Rp85.000"); .NET's ICU data adds ",00". The shared
		// culture data of id-ID gets Unity's number figures and an empty name, so that .NET reads these stored figures
		// (as for the invariant culture) instead of asking ICU. The scripts use id-ID only for ToString("C").
		static void UnityMoneyFormat()
		{
			var culture = CultureInfo.CreateSpecificCulture("id-ID");
			var n = culture.NumberFormat;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			object data = typeof(CultureInfo).GetField("_cultureData", flags)?.GetValue(culture);
			void Set(string field, object value) => data?.GetType().GetField(field, flags)?.SetValue(data, value);
			Set("_sPositiveSign", n.PositiveSign); Set("_sNegativeSign", n.NegativeSign); Set("_sThousandSeparator", n.NumberGroupSeparator);
			Set("_sDecimalSeparator", n.NumberDecimalSeparator); Set("_iDigits", n.NumberDecimalDigits); Set("_iNegativeNumber", n.NumberNegativePattern);
			Set("_sCurrency", n.CurrencySymbol); Set("_sMonetaryThousand", n.CurrencyGroupSeparator); Set("_sMonetaryDecimal", n.CurrencyDecimalSeparator);
			Set("_iNegativeCurrency", n.CurrencyNegativePattern); Set("_iCurrency", n.CurrencyPositivePattern); Set("_iCurrencyDigits", 0);
			Set("_sName", "");
		}

		internal static void Reset()
		{
			foreach (var go in roots.ToList()) DestroyNow(go);
			roots.Clear();
			sceneRoots.Clear();
			routines.Clear();
			pendingLevels.Clear();
			pendingDestroy.Clear();
			loadedLevel = "";
			Input.keyDown = null;
			PlayerPrefs.Reload();
		}

		static bool IsScene(string name) => table.ValueKind == JsonValueKind.Object && table.TryGetProperty(name, out _);

		static IEnumerable<Type> LoadedTypes() => AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
			.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } });

		// The component of type t on go, added if there is none.
		static Component Need(GameObject go, Type t) => go.components.FirstOrDefault(t.IsInstanceOfType) ?? go.AddComponent(t);

		static bool IsAppType(Type t) => typeof(MonoBehaviour).IsAssignableFrom(t) && t.Assembly != engine;

		static bool CanCreate(string name)
		{
			appClasses ??= new HashSet<string>(LoadedTypes().Where(IsAppType).Select(t => t.Name));
			return name.Length > 0 && !appClasses.Contains(name) && !IsScene(name);
		}

		internal static bool AddsOnLookup(Type t) =>
			t.Assembly == engine && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !typeof(Transform).IsAssignableFrom(t)
			&& (t.Namespace == "UnityEngine" || t.Namespace == "UnityEngine.UI");

		static GameObject CurrentSceneRoot() => sceneRoots.LastOrDefault(r => !r.destroyed && r.activeSelf);

		// ---- lookups ----

		internal static IEnumerable<GameObject> Active() => roots.ToList().SelectMany(r => r.transform.Descendants(false));

		static IEnumerable<GameObject> Everything() => roots.ToList().Where(r => !r.isPrefab).SelectMany(r => r.transform.Descendants(true)).Where(g => !g.isPrefab);

		internal static GameObject FindObject(string path, bool create)
		{
			bool absolute = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			foreach (var go in Active())
			{
				if (go.name != parts[0] || (absolute && go.transform.parent != null)) continue;
				Transform t = go.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = t.children.FirstOrDefault(c => c.name == parts[i] && c.gameObject.activeInHierarchy);
				if (t != null) return t.gameObject;
			}
			// Unlike Unity's GameObject.Find, which gives null when no active object matches, a
			// miss here can make one, but only with create set, when no part of the path is empty,
			// the name of an app behaviour class or a scene in the table, and no object anywhere,
			// active or not, already bears the last name; the first part reuses an active object
			// of that name, else a new one goes under the newest active scene root, and the rest
			// of the path is made below it.
			if (!create || !parts.All(CanCreate) || Everything().Any(g => g.name == parts[parts.Length - 1])) return null;
			GameObject first = Everything().FirstOrDefault(g => g.name == parts[0] && g.activeInHierarchy);
			if (first == null)
			{
				first = new GameObject(parts[0]);
				var scene = CurrentSceneRoot();
				if (scene != null) first.transform.SetParent(scene.transform, false);
			}
			return parts.Length == 1 ? first : FindChild(first.transform, string.Join("/", parts.Skip(1)), true)?.gameObject;
		}

		internal static Transform FindChild(Transform from, string path, bool create, bool always = false)
		{
			Transform current = from;
			foreach (string part in path.Split('/'))
			{
				if (part.Length == 0) continue;
				Transform next = current.children.FirstOrDefault(c => c.name == part);
				if (next == null)
				{
					if (!create || !always && (!CanCreate(part) || IsCopy(current, part))) return null;
					next = new GameObject(part).transform;
					next.SetParent(current, false);
				}
				current = next;
			}
			return current;
		}

		// "X_2" beside a template "X_0" is a copy that the code makes with Instantiate; no scene holds it.
		static bool IsCopy(Transform parent, string name)
		{
			int cut = name.LastIndexOf('_');
			return cut > 0 && int.TryParse(name.Substring(cut + 1), out int n) && n > 0 && parent.children.Any(c => c.name == name.Substring(0, cut + 1) + "0");
		}

		internal static MethodInfo FindMethod(Type type, string name, int argCount)
		{
			var key = (type, name, argCount);
			if (!methods.TryGetValue(key, out var method))
			{
				method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name && (argCount < 0 ? m.GetParameters().Length <= 1 : m.GetParameters().Length == argCount
						|| (argCount == 1 && m.GetParameters().Length == 0)))
					.OrderByDescending(m => m.GetParameters().Length == Math.Max(argCount, 0))
					.ThenByDescending(m => Depth(m.DeclaringType)).FirstOrDefault();
				methods[key] = method;
			}
			return method;
		}

		static int Depth(Type t) => t == null ? 0 : 1 + Depth(t.BaseType);

		// ---- the frame ----

		internal static void Frame()
		{
			frame++;
			// Only Start and Update are sent; Awake, OnEnable, LateUpdate, FixedUpdate, OnDisable
			// and OnDestroy never are, unlike Unity.
			var behaviours = Active().SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToList();
			// Start waits while an earlier Start of this frame has hidden the object, as in Unity.
			foreach (var b in behaviours.Where(b => !b.started && !b.destroyed && b.gameObject.activeInHierarchy))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in behaviours.Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy)) Call(b, "Update");
			foreach (var r in routines.ToList())
				if (!r.handle.done && r.steppedFrame != frame && Ready(r)) Advance(r);
			routines.RemoveAll(r => r.handle.done);
			Holoville.HOTween.HOTween.Step(FrameTime);
			foreach (var o in pendingDestroy.ToList()) DestroyNow(o);
			pendingDestroy.Clear();
			var levels = pendingLevels.ToList();
			pendingLevels.Clear();
			foreach (var (name, additive) in levels) LoadScene(name, additive);
			Input.keyDown = null;
			time += FrameTime;
		}

		// Calls a message method (argCount as FindMethod takes it); an error is logged, and the caller goes on.
		internal static bool Call(MonoBehaviour b, string name, int argCount = 0, object value = null)
		{
			var method = FindMethod(b.GetType(), name, argCount);
			if (method == null) return false;
			try
			{
				if (method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine) b.StartCoroutine(routine);
			}
			catch (Exception e) { Report(e); }
			return true;
		}

		// ---- coroutines ----

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			var r = new Routine { owner = owner };
			if (!owner.gameObject.activeInHierarchy)
			{
				Write("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				r.handle.done = true;
				return r.handle;
			}
			r.stack.Push(routine);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		internal static bool Busy => routines.Any(r => !r.handle.done && r.wait is WWW);

		static bool Ready(Routine r)
		{
			if (!Object.Alive(r.owner) || !r.owner.gameObject.activeInHierarchy)
			{
				r.handle.done = true;
				return false;
			}
			switch (r.wait)
			{
				case WaitForSeconds _: return time >= r.until - 1e-6;
				case WWW www: _ = www.error; return true;
				case Coroutine c: return c.done;
				// Any other yielded value, an AsyncOperation too, resumes the routine at the next
				// frame; Unity waits for an AsyncOperation to finish.
				default: return true;
			}
		}

		static void Advance(Routine r)
		{
			r.steppedFrame = frame;
			while (true)
			{
				var top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); r.handle.done = true; return; }
				if (!more)
				{
					r.stack.Pop();
					if (r.stack.Count == 0) { r.handle.done = true; return; }
					continue;
				}
				if (top.Current is IEnumerator nested) { r.stack.Push(nested); continue; }
				r.wait = top.Current;
				if (r.wait is WaitForSeconds w) r.until = time + w.seconds;
				return;
			}
		}

		internal static void StopInactiveRoutines()
		{
			foreach (var r in routines)
				if (!Object.Alive(r.owner) || !r.owner.gameObject.activeInHierarchy) r.handle.done = true;
		}

		// ---- destruction and cloning ----

		internal static void DestroyLater(Object obj)
		{
			if (!ReferenceEquals(obj, null)) pendingDestroy.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (!Object.Alive(obj)) return;
			if (obj is GameObject go)
			{
				foreach (var g in go.transform.Descendants(true).ToList())
				{
					g.destroyed = true;
					foreach (var c in g.components) c.destroyed = true;
				}
				var parent = go.transform.parent;
				if (parent != null) parent.children.Remove(go.transform);
				else roots.Remove(go);
				StopInactiveRoutines();
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		internal static Object Clone(Object original, Vector3? position)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			var map = new Dictionary<object, object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform)).ToList()) Remap(c, map);
			if (position.HasValue) copy.transform.position = position.Value;
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(source.name) { activeSelfFlag = source.activeSelfFlag };
			var from = (RectTransform)source.transform;
			var to = (RectTransform)copy.transform;
			to.localScale = from.localScale;
			to.localPosition = from.localPosition;
			to.anchoredPosition = from.anchoredPosition;
			to.sizeDelta = from.sizeDelta;
			map[source] = copy;
			map[from] = to;
			foreach (var c in source.components.Skip(1))
			{
				Component clone;
				if (c.GetType().Assembly == engine) clone = (Component)c.ShallowCopy();
				else
				{
					clone = (Component)Activator.CreateInstance(c.GetType(), true);
					foreach (var f in SerializedFields(c.GetType())) f.SetValue(clone, f.GetValue(c) is Array a ? a.Clone() : f.GetValue(c));
				}
				if (clone is MonoBehaviour b) b.started = false;
				clone.owner = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			if (parent != null) to.SetParent(parent, false);
			foreach (var child in from.children.ToList()) CopyTree(child.gameObject, to, map);
			return copy;
		}

		static void Remap(Component c, Dictionary<object, object> map)
		{
			for (var t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					if (value != null && map.TryGetValue(value, out var mapped)) f.SetValue(c, mapped);
					else if (value is Object[] array)
						for (int i = 0; i < array.Length; i++)
							if (array[i] != null && map.TryGetValue(array[i], out var m)) array[i] = (Object)m;
				}
		}

		/// <summary>
		/// Only public, writable fields count here; Unity also serializes private fields marked
		/// SerializeField and List&lt;T&gt; fields, which clones and defaults here leave at their
		/// constructor values, and a field of a Serializable class type is copied as a reference to
		/// the original's instance rather than duplicated as Unity does.
		/// </summary>
		static IEnumerable<FieldInfo> SerializedFields(Type type) =>
			type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && Serializable(f.FieldType));

		static bool Serializable(Type t)
		{
			if (t.IsArray) t = t.GetElementType();
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsValueType && t.Namespace == "UnityEngine"
				|| t.IsDefined(typeof(SerializableAttribute), false) && !typeof(IEnumerable).IsAssignableFrom(t);
		}

		// ---- serialized defaults: what Unity's serializer gives a component that a scene did not fill ----
		// (objects only for scene content: an unassigned field of the player's own objects stays null, adding no child)

		internal static void Defaults(Component c, bool blankObjects = true)
		{
			foreach (var f in SerializedFields(c.GetType()))
			{
				// Unlike Unity, which leaves an unassigned object reference null, a scene
				// component (blankObjects set) gets blanks here: a GameObject field or a field of
				// a component type that is not an app behaviour gets a child named after the
				// field, made if missing, a Sprite field a shared blank sprite and a Texture2D
				// field a 1×1 texture; a field that holds a destroyed object counts as unassigned.
				if (f.GetValue(c) is object set && !(set is Object o && !Object.Alive(o))) continue;
				Type t = f.FieldType;
				if (t == typeof(string)) f.SetValue(c, "");
				else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
				else if (!blankObjects) continue;
				else if (t == typeof(GameObject)) f.SetValue(c, Child(c, f.Name));
				else if (typeof(Component).IsAssignableFrom(t) && !IsAppType(t) && !t.IsAbstract) f.SetValue(c, Need(Child(c, f.Name), t));
				else if (t == typeof(Sprite)) f.SetValue(c, Sprite.Blank(f.Name));
				else if (t == typeof(Texture2D)) f.SetValue(c, new Texture2D(1, 1, TextureFormat.RGBA32, false));
			}
		}

		static GameObject Child(Component c, string name) => FindChild(c.transform, name, true, true).gameObject;

		// ---- levels and the scene table ----

		internal static void RequestLevel(string name, bool additive) => pendingLevels.Add((name, additive));

		internal static void LoadScene(string name, bool additive)
		{
			if (!additive)
			{
				foreach (var go in roots.ToList().Where(g => !g.keepOnLoad)) DestroyNow(go);
				loadedLevel = name;
			}
			sceneRoots.RemoveAll(r => r.destroyed);
			// Unlike Unity, where a scene's objects are roots, everything a level holds is placed
			// under a new root object named after the level; an additive load adds one more such
			// root.
			var root = new GameObject(name);
			sceneRoots.Add(root);
			// A non-additive load has already destroyed the previous objects by now, so an unknown
			// name leaves only this empty root, where Unity logs an error and keeps the current
			// level.
			if (!IsScene(name))
			{
				Write("[engine] scene not in scenes.json: " + name);
				return;
			}
			var filled = new List<(Component component, JsonElement fields)>();
			foreach (var entry in table.GetProperty(name).EnumerateObject())
			{
				var go = FindChild(root.transform, entry.Name, true, true).gameObject;
				foreach (var part in entry.Value.EnumerateObject())
				{
					if (part.Name == "$active") go.activeSelfFlag = part.Value.GetBoolean();
					else if (part.Name == "$prefab") go.isPrefab = part.Value.GetBoolean();
					else if (ComponentType(part.Name) is Type type) filled.Add((Need(go, type), part.Value));
					else Write("[engine] unknown component " + part.Name + " in scene " + name);
				}
			}
			foreach (var (component, fields) in filled)
				foreach (var field in fields.EnumerateObject())
				{
					var info = component.GetType().GetField(field.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					var property = component.GetType().GetProperty(field.Name, BindingFlags.Instance | BindingFlags.Public);
					if (info != null) info.SetValue(component, Value(field.Value, info.FieldType, component, root, field.Name));
					else if (property != null && property.CanWrite) property.SetValue(component, Value(field.Value, property.PropertyType, component, root, field.Name));
					else Write("[engine] " + component.GetType().Name + " has no field " + field.Name);
				}
			foreach (var (component, _) in filled) Defaults(component);
		}

		internal static Type ComponentType(string name)
		{
			if (!types.TryGetValue(name, out var type))
				types[name] = type = LoadedTypes().FirstOrDefault(t => (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
			return type;
		}

		static object Value(JsonElement v, Type t, Component owner, GameObject root, string field)
		{
			if (v.ValueKind == JsonValueKind.Null) return null;
			string text = v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
			if (text.StartsWith("@") && v.ValueKind == JsonValueKind.String)
			{
				text = File.ReadAllText(Path.Combine(dataFolder, text.Substring(1)));
				if (t == typeof(string)) return text;
				v = JsonDocument.Parse(text).RootElement;
			}
			if (t.IsArray)
			{
				Type element = t.GetElementType();
				var items = v.ValueKind == JsonValueKind.Array ? v.EnumerateArray().ToList() : null;
				int count = items?.Count ?? v.GetInt32();
				var array = Array.CreateInstance(element, count);
				for (int i = 0; i < count; i++)
					array.SetValue(items != null ? Value(items[i], element, owner, root, field)
						: element == typeof(GameObject) ? Child(owner, field + " " + i)
						: typeof(Component).IsAssignableFrom(element) ? Need(Child(owner, field + " " + i), element)
						: element == typeof(string) ? "" : element.IsValueType ? Activator.CreateInstance(element) : null, i);
				return array;
			}
			if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? text : v.GetRawText();
			if (t.IsPrimitive) return Convert.ChangeType(text, t, System.Globalization.CultureInfo.InvariantCulture);
			if (text.StartsWith("#"))
			{
				var go = FindChild(root.transform, text.Substring(1), true, true).gameObject;
				return t == typeof(GameObject) ? go : Need(go, t);
			}
			if (t == typeof(Sprite)) return Sprite.Blank(text);
			Write("[engine] cannot set " + field + " from " + v.GetRawText());
			return null;
		}
	}
}
