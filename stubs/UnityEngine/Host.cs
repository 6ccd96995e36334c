// Not part of Unity: the stand-in's own entry, through which the host program and the tests run
// frames as Unity runs them, hold or release buttons and keys, place the pointer, read what the
// frame drew, give the PlayerPrefs file and clear the scene.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static readonly HashSet<string> wasHeld = new HashSet<string>();
		static Vector2 lastPointer;
		static int frame;
		static double fixedTime;
		static bool clickTaken;

		// What the last frame's OnGUI calls drew, in order.
		public static readonly List<string> drawn = new List<string>();

		public static void UsePrefs(string path) { PlayerPrefs.Use(path); }
		public static void Press(string button) { Input.held.Add(button.ToLowerInvariant()); }
		public static void Release(string button) { Input.held.Remove(button.ToLowerInvariant()); }

		// A GUI point: origin top left, as the GUI rects.
		public static void Point(float x, float y) { Input.pointer = new Vector2(x, y); }

		// Mouse button 0 down at the point for one frame, up the next.
		public static void Click(float x, float y)
		{
			Point(x, y);
			Press("mouse0");
			Frame();
			Release("mouse0");
			Frame();
		}

		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds * 60)); i > 0; i--) Frame();
		}

		public static void Frame()
		{
			frame++;
			Time.time = frame / 60f;
			Time.deltaTime = 1 / 60f;
			Input.down = new HashSet<string>(Input.held.Except(wasHeld));
			Input.up = new HashSet<string>(wasHeld.Except(Input.held));
			wasHeld.Clear();
			wasHeld.UnionWith(Input.held);
			Input.movement = new Vector2(Input.pointer.x - lastPointer.x, Input.pointer.y - lastPointer.y);
			lastPointer = Input.pointer;

			MonoBehaviour[] running = scripts.ToArray();
			foreach (MonoBehaviour script in running) if (Runs(script)) Start(script);
			for (; fixedTime + 0.02 <= Time.time + 1e-6; fixedTime += 0.02)
				foreach (MonoBehaviour script in running) if (Runs(script)) Send(script, "FixedUpdate");
			foreach (MonoBehaviour script in running)
				if (Runs(script))
				{
					Start(script);
					Send(script, "Update");
				}
			foreach (var call in invokes.Where(call => call.time <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (!call.target.gameObject.destroyed) Send(call.target, call.method);
			}
			drawn.Clear();
			clickTaken = false;
			foreach (MonoBehaviour script in running)
				if (Runs(script))
				{
					GUI.color = Color.white;
					GUI.matrix = Matrix4x4.identity;
					Send(script, "OnGUI");
				}
			foreach (GameObject gameObject in doomed.ToList()) Remove(gameObject);
			doomed.Clear();
		}

		// Destroys every object at once.
		public static void Clear()
		{
			foreach (GameObject gameObject in objects.ToList()) Remove(gameObject);
			invokes.Clear();
			doomed.Clear();
			Input.held.Clear();
			wasHeld.Clear();
			frame = 0;
			fixedTime = 0;
			Time.time = 0;
		}

		// What the last frame drew, then what is on: active cameras (fov, world Euler angles), clips playing, renderers off.
		public static string Show()
		{
			var text = new StringBuilder();
			foreach (string line in drawn) text.AppendLine(line);
			foreach (GameObject gameObject in objects.Where(o => o.activeInHierarchy))
				foreach (Component component in gameObject.components)
				{
					if (component is Camera camera && camera.enabled)
					{
						Vector3 faces = gameObject.transform.rotation.eulerAngles;
						Func<float, int> whole = angle => (int)Math.Round(angle) % 360;
						text.AppendLine(string.Format(CultureInfo.InvariantCulture, "camera {0} fov {1:0.##} faces ({2}, {3}, {4})", gameObject.name, camera.fieldOfView, whole(faces.x), whole(faces.y), whole(faces.z)));
					}
					if (component is Animation animation && animation.isPlaying) text.AppendLine("animation " + animation.current.name + " on " + gameObject.name);
					if (component is AudioSource audio && audio.isPlaying) text.AppendLine("audio " + audio.clip.name + " on " + gameObject.name);
					if (component is Renderer renderer && !renderer.enabled) text.AppendLine("renderer off " + gameObject.name);
				}
			return text.ToString();
		}

		internal static void Draw(string kind, Rect position, string text)
		{
			string line = kind + " \"" + text?.Replace("\n", "\\n") + "\" at " + position;
			if (GUI.color.a < 1) line += " alpha " + GUI.color.a.ToString("0.##", CultureInfo.InvariantCulture);
			if (GUI.matrix.rotation != 0) line += " rotated " + GUI.matrix.rotation.ToString("0.#", CultureInfo.InvariantCulture);
			drawn.Add(line);
		}

		// The first button drawn under the pointer takes the frame's click.
		internal static bool Hit(Rect position)
		{
			if (clickTaken || !Input.GetMouseButtonDown(0) || !position.Contains(Input.pointer)) return false;
			return clickTaken = true;
		}

		static bool Runs(MonoBehaviour script)
		{
			return script.enabled && !script.gameObject.destroyed && script.gameObject.activeInHierarchy;
		}

		static void Start(MonoBehaviour script)
		{
			if (script.started) return;
			script.started = true;
			Send(script, "Start");
		}

		// Awake, once, for each script of the hierarchy that now stands in an active one.
		internal static void Wake(GameObject root)
		{
			foreach (Component component in Tree(root).SelectMany(o => o.components).ToList())
				if (component is MonoBehaviour script && !script.awoken && script.gameObject.activeInHierarchy)
				{
					script.awoken = true;
					Send(script, "Awake");
				}
		}

		// Messages are found by name, public, private or virtual.
		internal static void Send(MonoBehaviour target, string message)
		{
			Type type = target.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[(type, message)] = method;
			}
			try { method?.Invoke(target, null); }
			catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
		}

		static IEnumerable<GameObject> Tree(GameObject root)
		{
			return new[] { root }.Concat(root.transform.children.SelectMany(child => Tree(child.gameObject)));
		}

		static void Remove(GameObject root)
		{
			foreach (GameObject gameObject in Tree(root).ToList())
			{
				gameObject.destroyed = true;
				objects.Remove(gameObject);
				scripts.RemoveAll(script => script.gameObject == gameObject);
			}
			root.transform.parent?.children.Remove(root.transform);
		}

		// Instantiate: each component of the original's hierarchy is made new (its initialisers run)
		// and takes the original's serialized fields (the stand-in's own components: all of their
		// state); arrays are copied, and a reference into the copied hierarchy points to its copy.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject root = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			GameObject copy = Copy(root, null, copies);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (var pair in copies.ToList())
				if (pair.Key is Component from && !(from is Transform))
					for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (t.Assembly == typeof(Host).Assembly || (field.IsPublic && !field.IsDefined(typeof(NonSerializedAttribute))))
								field.SetValue(pair.Value, Map(field.GetValue(from), copies));
			Wake(copy);
			return copies[original];
		}

		static GameObject Copy(GameObject from, Transform parent, Dictionary<Object, Object> copies)
		{
			var to = new GameObject(parent == null ? from.name + "(Clone)" : from.name) { tag = from.tag, activeSelf = from.activeSelf };
			to.transform.parent = parent;
			to.transform.localPosition = from.transform.localPosition;
			to.transform.localRotation = from.transform.localRotation;
			copies[from] = to;
			copies[from.transform] = to.transform;
			foreach (Component component in from.components.Where(c => !(c is Transform)))
			{
				var made = (Component)Activator.CreateInstance(component.GetType());
				to.Attach(made);
				copies[component] = made;
			}
			foreach (Transform child in from.transform.children) Copy(child.gameObject, to.transform, copies);
			return to;
		}

		static object Map(object value, Dictionary<Object, Object> copies)
		{
			if (value is Object obj && copies.TryGetValue(obj, out Object copy)) return copy;
			if (!(value is Array array)) return value;
			var copied = (Array)array.Clone();
			for (int i = 0; i < copied.Length; i++) copied.SetValue(Map(copied.GetValue(i), copies), i);
			return copied;
		}
	}
}
