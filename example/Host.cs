// The start: plays the engine's part. Loads a level, then reads commands, one a line, from standard
// input until it ends or the game quits (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Loads the level given as the first argument, or level 0 without one, then runs each input
	/// line until input ends or a command's frames set Application.quit.
	/// </summary>
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start(int level)
	{
		Application.quit = false;
		// The builder must be set before Load, because Load calls it to create the level's
		// objects.
		Engine.buildLevel = Levels.Build;
		Engine.Load(level);
		// One frame right away, so the new objects get Awake and Start before the first command
		// looks at them.
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A blank line is neither echoed nor run.
		if (words.Length == 0) return;
		Console.WriteLine("> " + line);
		try
		{
			Do(words);
		}
		catch (Exception e)
		{
			// Methods reached through reflection throw their errors wrapped, so the inner message
			// is shown when there is one; a missing word in a command also ends up here, as an
			// index error.
			Console.WriteLine("error: " + (e.InnerException ?? e).Message);
		}
	}

	static void Do(string[] words)
	{
		switch (words[0])
		{
			// A tap takes two frames: one with the pointer held on the object's position, then one
			// after it is let go.
			case "tap":
				Input.mousePosition = Find(words[1]).transform.position;
				Input.held = true;
				Engine.Frame();
				Input.held = false;
				Engine.Frame();
				break;
			case "press":
				// The offset is added only when both numbers follow: "press joystick 30 0" puts
				// the pointer at (-170, 0, -990), 30 to the right of the joystick's centre.
				Input.mousePosition = Find(words[1]).transform.position + (words.Length > 3 ? new Vector3(Number(words[2]), Number(words[3]), 0) : Vector3.zero);
				Input.held = true;
				Engine.Frame();
				break;
			case "release":
				Input.held = false;
				Engine.Frame();
				break;
			case "touch":
				Vector3 at = Find(words[1]).transform.position;
				// A touch in phase Began at the object's x and y, followed by one frame.
				Input.touches.Add(new Touch { position = new Vector2(at.x, at.y), phase = TouchPhase.Began });
				Engine.Frame();
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1], true));
				Engine.Frame();
				break;
			case "tilt":
				// Tilt and platform run no frame; they take effect in the next command that runs
				// one.
				Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
				break;
			case "platform":
				Application.platform = Enum.Parse<RuntimePlatform>(words[1], true);
				break;
			case "click":
				// Calls the named method on each behaviour of the object at once, without a frame,
				// passing the number as a float when one is given.
				Find(words[1]).SendMessage(words[2], words.Length > 3 ? (object)Number(words[3]) : null);
				break;
			case "wait":
				// Seconds become frames at 60 a second, with at least one: "wait 0.5" runs 30
				// frames and "wait 0" runs 1; it stops early once the game quits.
				for (int i = Math.Max(1, (int)Math.Round(Number(words[1]) * 60)); i > 0 && !Application.quit; i--)
					Engine.Frame();
				break;
			case "show":
				Show(words.Length > 1 ? words[1] : null);
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" reads the same whatever the machine's locale.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		// Only active objects are found; the exception ends the command, and Run prints it as an
		// error line.
		if (found == null) throw new ArgumentException("no active object named " + name);
		return found;
	}

	/// <summary>The level, time and saved choices, then each active object; with a name, that object's components and public fields.</summary>
	static void Show(string name)
	{
		if (name == null)
		{
			Console.WriteLine("level " + Application.loadedLevel + " time " + Text(Time.time) + " timeScale " + Text(Time.timeScale) + " Plane " + PlayerPrefs.GetInt("Plane") + " Airport " + PlayerPrefs.GetInt("Airport"));
			foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
				Console.WriteLine("  " + o.name + " " + o.transform.position);
			return;
		}
		foreach (Component c in Find(name).GetComponents<Component>())
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Text(f.GetValue(c)))));
	}

	static string Text(object value)
	{
		// A destroyed Unity object counts as false and prints as "null"; arrays print their items
		// in brackets, and floats print with at most two decimals.
		if (value is UnityEngine.Object) return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
		if (value is Array) return "[" + string.Join(",", ((Array)value).Cast<object>().Select(Text)) + "]";
		return value is float ? ((float)value).ToString("0.##", CultureInfo.InvariantCulture) : value == null ? "null" : value.ToString();
	}
}
