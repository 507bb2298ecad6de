// The start. It does Unity's part for the game's scripts and no more: it loads the scenes of the
// build list through the engine stand-in, fills each scene script's inspector fields as the scene
// would, and sends what a player's taps would send. Its arguments are steps, run in order:
//   load:NAME  METHOD  METHOD:N  press:OBJ  drag:OBJ:X,Y  key:Escape  wait:S  show
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	public static readonly string[] Scenes = { "MainMenu", "LoadingScreen 1", "SceneOne", "SceneTwo", "SceneThree", "SceneFour", "SceneFive", "SceneSix", "SceneSeven", "SceneEight" };

	/// <summary>The loaded scene's script; null in MainMenu and LoadingScreen 1.</summary>
	public static MonoBehaviour Script;

	static Host()
	{
		EngineLoop.BuildScenes = Scenes;
		EngineLoop.SceneLoaded = Build;
	}

	public static void Step(string step)
	{
		// Splitting on ':' gives one part for a bare method step or "show", two for "load:NAME",
		// "METHOD:N" or "wait:S", and three for "drag:OBJ:X,Y".
		var parts = step.Split(':');
		switch (parts[0])
		{
			case "load":
				// A missing name, an extra part or an unknown name all give null or no match, so
				// IndexOf returns -1 and the step throws.
				int index = Array.IndexOf(Scenes, parts.Length == 2 ? parts[1] : null);
				if (index < 0)
				{
					throw new ArgumentException("no scene " + step);
				}
				// Load destroys every root object not kept by DontDestroyOnLoad, then calls Build
				// through SceneLoaded, so the new script exists when this returns.
				EngineLoop.Load(index);
				// No tap comes before the scene's first frame.
				EngineLoop.Frame();
				break;
			case "press":
				var button = Find(parts);
				// A press sends down then up without moving the pointer, so no OnMouseDrag runs.
				button.SendMessage("OnMouseDown");
				button.SendMessage("OnMouseUp");
				break;
			case "drag":
				var obj = Find(parts);
				var point = parts.Length == 3 ? parts[2].Split(',') : new string[0];
				if (point.Length != 2)
				{
					throw new ArgumentException("a drag needs a world point X,Y: " + step);
				}
				// Putting the pointer on the object's own screen point makes Drag2's offset zero,
				// so the object lands exactly on X,Y. For "drag:Tray:2,1" the pointer becomes
				// (784, 432), which maps back to world (2, 1).
				EngineLoop.Pointer = Camera.main.WorldToScreenPoint(obj.transform.position);
				obj.SendMessage("OnMouseDown");
				EngineLoop.Pointer = Camera.main.WorldToScreenPoint(new Vector3(Number(point[0]), Number(point[1]), 0f));
				obj.SendMessage("OnMouseDrag");
				// Up comes after the move, so a script that checks where the object was dropped
				// sees the new position.
				obj.SendMessage("OnMouseUp");
				break;
			case "key":
				if (step != "key:Escape")
				{
					throw new ArgumentException("only Escape is a key: " + step);
				}
				// The key is held for exactly one frame. GetKeyDown is true in that frame's Update
				// because heldBefore is only updated afterwards. Clearing it lets the next key
				// step count as a fresh press.
				EngineLoop.HeldKey = KeyCode.Escape;
				EngineLoop.Frame();
				EngineLoop.HeldKey = null;
				break;
			case "wait":
				// Seconds are rounded to frames at 60 a second: "wait:0.5" runs 30 frames. A bare
				// "wait" throws in Number.
				EngineLoop.Run(Number(parts.Length == 2 ? parts[1] : ""));
				break;
			case "show":
				Console.Write(Show());
				break;
			default:
				// Method steps need a loaded scene script, at most one argument, and a method of
				// that name on the script's type.
				if (Script == null || parts.Length > 2 || Script.GetType().GetMethod(parts[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null)
				{
					throw new ArgumentException("unknown step " + step);
				}
				// N is parsed as a float and cut to an int, so "Pick:2.7" sends 2. With a value,
				// Send tries a one-parameter method first and falls back to the parameterless one.
				Script.gameObject.SendMessage(parts[0], parts.Length == 2 ? (object)(int)Number(parts[1]) : null);
				break;
		}
	}

	private static float Number(string text)
	{
		if (!float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
		{
			throw new ArgumentException("not a number: " + text);
		}
		return value;
	}

	private static GameObject Find(string[] parts)
	{
		// GameObject.Find makes a new object for an unknown name, so this throws only when every
		// object of that name is inactive.
		var obj = GameObject.Find(parts.Length > 1 ? parts[1] : "");
		if (obj == null)
		{
			throw new ArgumentException(parts[1] + " is inactive");
		}
		return obj;
	}

	/// <summary>
	/// The scene's part: the background music on the first load, then the scene's script with its
	/// inspector fields filled and the few values of the scene that a script's rule starts from.
	/// </summary>
	private static void Build(int index)
	{
		string name = Scenes[index];
		// The level printed is GameManager's value before the new scene's script has run.
		Console.WriteLine("load " + name + " (level " + GameManager.Instance.level + ")");
		// FindObjectOfType sees only active objects, so a new BgSound is made whenever no active
		// BgSoundScript exists.
		if (UnityEngine.Object.FindObjectOfType<BgSoundScript>() == null)
		{
			new GameObject("BgSound").AddComponent<BgSoundScript>();
		}
		// A scene with no type of its name in the game's assembly, such as "LoadingScreen 1",
		// leaves Script null and gets no setup.
		var type = typeof(GameManager).Assembly.GetType(name);
		Script = null;
		if (type == null)
		{
			return;
		}
		switch (name)
		{
			case "SceneTwo":
				GameObject.Find("Freezing_door").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				break;
			case "SceneThree":
				GameObject.Find("FruitLayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
				GameObject.Find("Mixer_Btn").GetComponent<tk2dButton>().ActionUp = "Mixer_Button";
				break;
			case "SceneSix":
				GameObject.Find("IceCream").transform.localScale = new Vector3(0f, 0f, 0f);
				break;
			case "SceneSeven":
				// Toppings reach SceneEight only inside the glass.
				GameObject.Find("FruitLayer").transform.parent = GameObject.Find("Glass").transform;
				break;
		}
		// Only scripts with a non-public Paused_Fun get their pause and resume buttons pointed at
		// it.
		if (type.GetMethod("Paused_Fun", BindingFlags.Instance | BindingFlags.NonPublic) != null)
		{
			GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().ActionUp = "Paused_Fun";
			GameObject.Find("P_Resume_X").GetComponent<tk2dButton>().ActionUp = "Resume_Fun";
		}
		var holder = new GameObject(name);
		// The holder stays inactive while the fields are filled, because AddComponent runs Awake
		// at once on an active object. Awake then runs at SetActive(true), with every field
		// already set.
		holder.SetActive(false);
		Script = (MonoBehaviour)holder.AddComponent(type);
		foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(Script, new GameObject(field.Name));
			}
			else if (field.FieldType == typeof(GameObject[]))
			{
				field.SetValue(Script, Enumerable.Range(0, 12).Select(i => new GameObject(field.Name + i)).ToArray());
			}
			else if (field.FieldType == typeof(Color[]))
			{
				// The twelve colours run from (0, 1, 0.5, 1) at i = 0 to (1, 0, 0.5, 1) at i = 11.
				field.SetValue(Script, Enumerable.Range(0, 12).Select(i => new Color(i / 11f, 1f - i / 11f, 0.5f, 1f)).ToArray());
			}
		}
		if (Script is SceneSeven seven)
		{
			// The topping prefabs carry Drag2 and a BoxCollider.
			foreach (var prefab in seven.sprnklArray.Concat(seven.candyArray).Concat(seven.fruitArray))
			{
				prefab.AddComponent<Drag2>();
				prefab.AddComponent<BoxCollider>();
			}
		}
		// Awake runs here, and Start waits for the next Frame, which a load step runs at once.
		holder.SetActive(true);
	}

	/// <summary>Each object of the scene on a line, then GameManager's fields.</summary>
	public static string Show()
	{
		var text = new StringBuilder();
		foreach (var obj in EngineLoop.Objects)
		{
			var t = obj.transform;
			text.Append(obj.name + " active=" + obj.activeSelf + " parent=" + (t.parent == null ? "-" : t.parent.gameObject.name)
				+ " pos=" + Xy(t.position) + " local=" + Xy(t.localPosition) + " rot=" + F(t.localEulerAngles.z) + " scale=" + Xy(t.localScale));
			foreach (var component in obj.GetComponents<Component>())
			{
				switch (component)
				{
					case tk2dSprite sprite:
						text.Append(" sprite=" + sprite.spriteName + " alpha=" + F(sprite.color.a));
						break;
					case Renderer renderer:
						text.Append(" order=" + renderer.sortingOrder);
						break;
					case AudioSource sound:
						text.Append(" sound=" + (sound.isPlaying ? "playing" : "stopped"));
						break;
					case ParticleSystem particles:
						var c = particles.startColor;
						text.Append(" particles=" + (particles.isPlaying ? "playing" : "stopped") + " color=(" + F(c.r) + ", " + F(c.g) + ", " + F(c.b) + ", " + F(c.a) + ")");
						break;
					case tk2dButton button:
						text.Append(" button=" + (button.enabled ? "on" : "off") + " ActionUp=" + button.ActionUp);
						break;
				}
			}
			text.AppendLine();
		}
		// Only GameManager's public fields are listed, so the private static instance field is
		// left out.
		text.AppendLine("GameManager " + string.Join(" ", typeof(GameManager).GetFields().Select(f => f.Name + "=" + f.GetValue(GameManager.Instance))));
		return text.ToString();
	}

	/// <summary>
	/// Up to four decimals with trailing zeros dropped: 0.5 gives "0.5", 1/3 gives "0.3333", 2
	/// gives "2".
	/// </summary>
	private static string F(float value) => value.ToString("0.####", CultureInfo.InvariantCulture);

	private static string Xy(Vector3 v) => "(" + F(v.x) + ", " + F(v.y) + ")";
}

public static class Program
{
	/// <summary>
	/// Steps run in order. The first ArgumentException prints its message and returns 2 without the
	/// final Show, while any other exception propagates.
	/// </summary>
	public static int Main(string[] args)
	{
		try
		{
			foreach (var step in args)
			{
				Host.Step(step);
			}
		}
		catch (ArgumentException e)
		{
			Console.WriteLine(e.Message);
			return 2;
		}
		Console.Write(Host.Show());
		return 0;
	}
}
