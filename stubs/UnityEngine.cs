// Stand-in for the Unity engine. Unity can't run here, so this file gives the game's scripts the
// members of UnityEngine that they call, written from how src/ uses them: a scene of GameObjects
// with components, Unity's messages found by name, coroutines, transforms, scene loads and
// PlayerPrefs. There is no renderer, sound or input device: sounds and particles only keep their
// state, and the host sets the pointer and the held key. EngineLoop is the host's side: it runs
// the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Destroys a GameObject with its children, or one component, at the end of the frame, or
		/// at the end of the frame in which t seconds of frames have passed.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj != null)
			{
				EngineLoop.destroys.Add((obj, EngineLoop.time + t));
			}
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (original as GameObject).Copy(null) as T;
		}

		/// <summary>Keeps a root object through scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject).kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return EngineLoop.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			Wake();
		}

		/// <summary>
		/// The active object of that name; null where it exists but is inactive. The scenes are not
		/// written, so a name that no object has yet gets a new object at the root.
		/// </summary>
		public static GameObject Find(string name)
		{
			var named = EngineLoop.objects.Where(o => o.name == name).ToList();
			return named.Count == 0 ? new GameObject(name) : named.FirstOrDefault(o => o.activeInHierarchy);
		}

		/// <summary>
		/// A component that the scene would have given the object is added on first asking, so
		/// this never returns null.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault() ?? AddComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Wake();
			return component;
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every script of the object, with the
		/// value where it takes one. A method returning IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
			{
				EngineLoop.Send(script, methodName, value);
			}
		}

		/// <summary>Awake runs once a script's object is active in the hierarchy.</summary>
		internal void Wake()
		{
			if (!activeInHierarchy)
			{
				return;
			}
			foreach (var script in components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
			{
				script.awoken = true;
				EngineLoop.Send(script, "Awake", null);
			}
			foreach (var child in transform.children.ToList())
			{
				child.gameObject.Wake();
			}
		}

		internal GameObject Copy(Transform parent)
		{
			var copy = new GameObject(parent == null ? name + "(Clone)" : name) { active = active };
			copy.transform.Attach(parent);
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach (var component in components.Skip(1))
			{
				var clone = component.Clone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script)
				{
					script.awoken = script.started = false;
				}
				copy.components.Add(clone);
			}
			foreach (var child in transform.children.ToList())
			{
				child.gameObject.Copy(copy.transform);
			}
			copy.Wake();
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool destroyed;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Clone()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Runs the named IEnumerator method up to its first yield now, the rest in later frames.</summary>
		public void StartCoroutine(string methodName)
		{
			EngineLoop.Send(this, methodName, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public void SetParent(Transform p)
		{
			var world = position;
			Attach(p);
			position = world;
		}

		internal void Attach(Transform p)
		{
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
		}

		public int childCount => children.Count;

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>World position: follows each parent's position, scale and z rotation.</summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.ToWorld(localPosition); }
			set { localPosition = parent == null ? value : parent.ToLocal(value); }
		}

		private Vector3 ToWorld(Vector3 point)
		{
			var scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			var world = localPosition + Turn(scaled, localEulerAngles.z);
			return parent == null ? world : parent.ToWorld(world);
		}

		private Vector3 ToLocal(Vector3 world)
		{
			var point = Turn((parent == null ? world : parent.ToLocal(world)) - localPosition, -localEulerAngles.z);
			return new Vector3(point.x / localScale.x, point.y / localScale.y, point.z / localScale.z);
		}

		private static Vector3 Turn(Vector3 v, float degrees)
		{
			double radians = degrees * Math.PI / 180.0, cos = Math.Cos(radians), sin = Math.Sin(radians);
			return new Vector3((float)(v.x * cos - v.y * sin), (float)(v.x * sin + v.y * cos), v.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Distance(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public Color startColor = new Color(1f, 1f, 1f, 1f);

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class BoxCollider : Component
	{
	}

	/// <summary>A plain fixed orthographic view: 72 pixels a unit, world (0, 0) at screen (640, 360).</summary>
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 640f) / 72f, (p.y - 360f) / 72f, p.z);

		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(p.x * 72f + 640f, p.y * 72f + 360f, p.z);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition => EngineLoop.Pointer;

		/// <summary>True in the frame the key goes down, not in the frames after while it is held.</summary>
		public static bool GetKeyDown(KeyCode key) => key == EngineLoop.HeldKey && EngineLoop.HeldKey != EngineLoop.heldBefore;
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>A float from min to max, both ends included.</summary>
		public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;
	}

	public static class Time
	{
		public static readonly float deltaTime = 1f / 60f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		/// <summary>Unity's default id for a project whose player settings give none.</summary>
		public static readonly string identifier = "com.Company.ProductName";

		public static int loadedLevel { get; internal set; }

		/// <summary>The scene ends at the end of the frame.</summary>
		public static void LoadLevel(int index) => EngineLoop.loadRequest = index;

		public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(EngineLoop.BuildScenes, name));

		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}

	/// <summary>Kept for the run only, empty at start.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value) => ints[key] = value;
	}

	/// <summary>
	/// The engine's loop, for the host (the example and the tests): runs frames at 60 a second,
	/// holds the pointer and the held key, carries out scene loads and lists the scene's objects.
	/// </summary>
	public static class EngineLoop
	{
		/// <summary>The build list: scene names by build index.</summary>
		public static string[] BuildScenes = new string[0];

		/// <summary>Told the build index of each scene loaded, once the scene before has ended.</summary>
		public static Action<int> SceneLoaded;

		public static Vector3 Pointer;
		public static KeyCode? HeldKey;
		internal static KeyCode? heldBefore;

		internal static double time;
		internal static int? loadRequest;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static IReadOnlyList<GameObject> Objects => objects;

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60f); i > 0; i--)
			{
				Frame();
			}
		}

		/// <summary>
		/// One frame: Start for new scripts, Update, coroutines whose wait is over, due destroys,
		/// then a load asked for. The key held now is the key held before in the next frame.
		/// </summary>
		public static void Frame()
		{
			time += Time.deltaTime;
			foreach (var script in Running().Where(s => !s.started))
			{
				script.started = true;
				Send(script, "Start", null);
			}
			foreach (var script in Running().Where(s => s.started))
			{
				Send(script, "Update", null);
			}
			heldBefore = HeldKey;
			foreach (var entry in routines.ToList())
			{
				if (entry.at <= time + 1e-6)
				{
					routines.Remove(entry);
					Resume(entry.owner, entry.routine);
				}
			}
			foreach (var entry in destroys.Where(d => d.at <= time + 1e-6).ToList())
			{
				destroys.Remove(entry);
				Kill(entry.target);
			}
			if (loadRequest is int index)
			{
				loadRequest = null;
				Load(index);
			}
		}

		/// <summary>Ends the scene, keeping the objects kept by DontDestroyOnLoad, and loads the one of that build index.</summary>
		public static void Load(int index)
		{
			foreach (var root in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
			{
				Kill(root);
			}
			Application.loadedLevel = index;
			SceneLoaded?.Invoke(index);
		}

		private static IEnumerable<MonoBehaviour> Running()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()
				.Where(s => s.enabled && !s.destroyed);
		}

		internal static void Send(MonoBehaviour script, string name, object value)
		{
			if (script.destroyed)
			{
				return;
			}
			var method = value == null ? null : Method(script.GetType(), name, 1);
			var args = method == null ? null : new[] { value };
			method = method ?? Method(script.GetType(), name, 0);
			if (method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
			{
				Resume(script, routine);
			}
		}

		private static MethodInfo Method(Type type, string name, int parameters)
		{
			if (!methods.TryGetValue((type, name, parameters), out var found))
			{
				for (var t = type; t != null && found == null; t = t.BaseType)
				{
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
				}
				methods[(type, name, parameters)] = found;
			}
			return found;
		}

		/// <summary>
		/// Runs a coroutine to its next yield: it comes back after WaitForSeconds once that many
		/// seconds of frames have passed, after anything else on the next frame. It ends with its
		/// script or its object.
		/// </summary>
		private static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.destroyed && routine.MoveNext())
			{
				float wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
				routines.Add((owner, routine, time + Math.Max(wait, Time.deltaTime / 2f)));
			}
		}

		private static void Kill(Object target)
		{
			if (target is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			else if (target is GameObject obj && !obj.destroyed)
			{
				foreach (var child in obj.transform.children.ToList())
				{
					Kill(child.gameObject);
				}
				obj.destroyed = true;
				obj.components.ForEach(c => c.destroyed = true);
				obj.transform.Attach(null);
				objects.Remove(obj);
			}
		}
	}
}
