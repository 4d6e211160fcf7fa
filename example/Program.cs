// The host: plays Unity's part for the game. It registers the scenes, opens the first one, runs the
// frame loop and reads one command a line from standard input, printing what happened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Starts the game in the scene the arguments choose, runs the two frames that start it, then hands
/// each input line to Execute until the game quits or input ends. Execute drives the game by
/// sending NGUI and physics messages to objects and running Engine frames. After every command it
/// keeps running frames while a scene is loading. Button, Trigger and Collide find their targets
/// through Oldest, and Button creates a handler object when no scene built one. The print commands
/// read player data, labels and open screens by reflection and transform paths.
/// </summary>
public static class Program
{
	/// <summary>
	/// Types named in commands are looked up in this assembly first, then in NGUI's.
	/// </summary>
	static readonly Assembly game = typeof(cUI).Assembly;

	public static int Main(string[] args)
	{
		// Arguments such as "0.5" parse, and numbers print, the same way on every machine locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		string scene = Scenes.Loading;
		// Arguments are read in flag-value pairs; a flag left without a value is ignored.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			if (args[i] == "--data") PlayerPrefs.folder = args[i + 1];
			else if (args[i] == "--scene") scene = args[i + 1];
		}
		Scenes.Register();
		// Any scene other than Loading opens BillingTest; for example "--scene Main" opens
		// BillingTest.
		Engine.LoadScene(scene == Scenes.Loading ? scene : Scenes.BillingTest);
		// The first frame loads what the first scene asks for; the second starts it.
		Engine.Frame();
		Engine.Frame();
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			// A missing argument, an unparsable number or an unknown type prints an error and the
			// loop goes on; any other exception ends the program.
			try { Execute(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine("error: " + e.Message); }
		}
		return 0;
	}

	public static void Execute(string[] cmd)
	{
		// cmd always has at least one entry, because blank lines are skipped.
		switch (cmd[0])
		{
			case "frames": for (int i = int.Parse(cmd[1]); i > 0 && !Engine.quitRequested; i--) Engine.Frame(); break;
			case "wait":
				// Counts game time, and stops early when the game pauses or quits.
				float until = Time.time + float.Parse(cmd[1]);
				while (Time.time < until && !Engine.quitRequested && !Engine.paused) Engine.Frame();
				break;
			case "sleep":
				// Counts wall-clock time, with 20 ms between frames, and keeps going while the
				// game is paused.
				DateTime end = DateTime.Now.AddSeconds(double.Parse(cmd[1]));
				while (DateTime.Now < end && !Engine.quitRequested) { Engine.Frame(); System.Threading.Thread.Sleep(20); }
				break;
			case "tap":
				Engine.mousePosition = new Vector3(float.Parse(cmd[1]), float.Parse(cmd[2]), 0);
				// Only the fall-through object gets the click; the position is only set for the
				// game to read.
				if (UICamera.fallThrough != null) UICamera.fallThrough.SendMessage("OnClick");
				Engine.Frame();
				break;
			case "click":
				GameObject button = Button(cmd);
				if (button == null) break;
				// NGUI sends no click to a button whose collider is switched off.
				if (button.GetComponent<Collider>() != null && !button.GetComponent<Collider>().enabled) Console.WriteLine("switched off: " + button.name);
				else button.SendMessage("OnClick");
				Engine.Frame();
				break;
			case "drag":
				// Only the type is used to find the object, so name and field options do not
				// apply; cmd[2] and cmd[3] are the drag delta.
				GameObject dragged = Button(cmd.Take(2).ToArray());
				if (dragged == null) break;
				// The touch is at X,Y from the object's centre (NGUI's last hit).
				UICamera.lastHit = new RaycastHit { point = dragged.transform.position + (cmd.Length > 5 ? new Vector3(float.Parse(cmd[4]), float.Parse(cmd[5]), 0) : Vector3.zero) };
				dragged.SendMessage("OnDrag", new Vector2(float.Parse(cmd[2]), float.Parse(cmd[3])));
				Engine.Frame();
				break;
			// Every word after "gui" is joined into the label of the OnGUI button to press.
			case "gui": Engine.guiButton = string.Join(" ", cmd.Skip(1)); Engine.Frame(); break;
			case "trigger": Trigger(cmd[1], cmd[2]); break;
			case "collide": Collide(cmd[1]); break;
			case "key":
				// Only escape is mapped; any other key just runs one frame.
				if (cmd[1] == "escape") Engine.keyDown = KeyCode.Escape;
				Engine.Frame();
				break;
			case "pause": Engine.Pause(true); Engine.Frame(); break;
			case "resume": Engine.Pause(false); Engine.Frame(); break;
			case "player": PrintPlayer(cmd.Length > 1 ? cmd[1] : ""); break;
			case "labels": PrintLabels(cmd.Length > 1 ? cmd[1] : ""); break;
			case "screen": PrintScreen(cmd.Length > 1 ? cmd[1] : null); break;
			default: Console.WriteLine("unknown command: " + cmd[0]); break;
		}
		// A screen that a command opens has loaded, and what waits on its load has run, before the next command.
		while (Engine.Loading && !Engine.quitRequested && !Engine.paused) Engine.Frame();
	}

	static Type FindType(string name)
	{
		// The ArgumentException is caught and printed by Main.
		return game.GetType(name) ?? typeof(UILabel).Assembly.GetType(name) ?? throw new ArgumentException("no such type: " + name);
	}

	static GameObject Oldest(Func<GameObject, bool> match)
	{
		// Returns the first match in Engine.Objects order, looking only at objects active in the
		// hierarchy.
		return Engine.Objects.FirstOrDefault(go => go.activeInHierarchy && match(go));
	}

	/// <summary>
	/// Tracks the objects Button creates, so that a closed one does not count as built by a scene
	/// and a new one can be made.
	/// </summary>
	static readonly HashSet<GameObject> made = new HashSet<GameObject>();

	/// <summary>
	/// The open object on screen carrying the handler (with that name and field values); a new button
	/// with it in the open screen if no object that a scene built carries it, open or closed; else none, and says why.
	/// </summary>
	static GameObject Button(string[] cmd)
	{
		Type type = FindType(cmd[1]);
		// Splitting at the first "=" lets a value contain "="; a repeated key throws
		// ArgumentException and a word without "=" throws IndexOutOfRangeException.
		Dictionary<string, string> options = cmd.Skip(2).Select(o => o.Split('=', 2)).ToDictionary(o => o[0], o => o[1]);
		string name;
		options.TryGetValue("name", out name);
		GameObject button = Oldest(go => go.GetComponent(type) != null && (name == null || go.name == name) && Holds(go, options) && OnScreen(go.transform));
		// An object is created only when no object outside the made set carries the type, whether
		// it is open or closed.
		if (button == null && Engine.Objects.Any(go => go.GetComponent(type) != null && !made.Contains(go)))
		{
			Console.WriteLine("none on screen: " + string.Join(" ", cmd.Skip(1)));
		}
		else if (button == null)
		{
			button = new GameObject(name ?? cmd[1]);
			made.Add(button);
			string parent;
			if (options.TryGetValue("parent", out parent)) button.transform.parent = GameObject.Find(parent).transform;
			// With the collider added, the click command's collider check finds an enabled
			// collider and sends the click.
			button.AddComponent<BoxCollider>();
			Component handler = button.AddComponent(type);
			foreach (KeyValuePair<string, string> o in options)
			{
				FieldInfo f = type.GetField(o.Key);
				// Keys that are not public fields of the handler, such as name and parent, are
				// skipped; enum fields parse by member name, and other types convert, so "count=3"
				// sets an int field to 3.
				if (f != null) f.SetValue(handler, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, o.Value) : Convert.ChangeType(o.Value, f.FieldType, CultureInfo.InvariantCulture));
			}
		}
		return button;
	}

	/// <summary>Whether no UIAnchor of the object or its parents pushes it off screen.</summary>
	static bool OnScreen(Transform t)
	{
		UIAnchor anchor = t.GetComponent<UIAnchor>();
		// An offset of 1 or more on either axis, such as x = 1.2, moves the object off screen; 0.5
		// keeps it on screen.
		if (anchor != null && (Math.Abs(anchor.relativeOffset.x) >= 1 || Math.Abs(anchor.relativeOffset.y) >= 1)) return false;
		return t.parent == null || OnScreen(t.parent);
	}

	/// <summary>Whether the fields of the object's components hold the values that the command gives.</summary>
	static bool Holds(GameObject go, Dictionary<string, string> options)
	{
		// A component without that field does not count against the option, so a key that no
		// component has always matches; values are compared as invariant strings, so a bool must
		// be given as "True".
		return options.All(o => Engine.Components(go).All(c => c.GetType().GetField(o.Key) == null
			|| Convert.ToString(c.GetType().GetField(o.Key).GetValue(c), CultureInfo.InvariantCulture) == o.Value));
	}

	static void Trigger(string typeName, string tag)
	{
		Type type = FindType(typeName);
		GameObject zone = Oldest(go => go.GetComponent(type) != null);
		GameObject other = Oldest(go => go.tag == tag);
		if (zone == null || other == null) { Console.WriteLine("nothing to trigger: " + (zone == null ? typeName : tag)); return; }
		zone.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
		Engine.Frame();
	}

	static void Collide(string tag)
	{
		GameObject other = Oldest(go => go.tag == tag);
		if (other == null) { Console.WriteLine("nothing tagged " + tag); return; }
		Vector3 p = other.transform.position;
		// The contact point is the tagged object's position with y set to 0.
		other.SendMessage("OnCollisionEnter", new Collision(GameObject.Find(Scenes.Table), new Vector3(p.x, 0, p.z)));
		Engine.Frame();
	}

	static void PrintPlayer(string filter)
	{
		Print("data", gPlayer.data, filter);
		Print("dataExt", gPlayer.dataExt, filter);
	}

	static void Print(string path, object value, string filter)
	{
		// Leaves are printed only when their path contains the filter; an empty filter prints them
		// all.
		if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value is DateTime || value is Vector3 || value is Quaternion)
		{
			if (path.Contains(filter)) Console.WriteLine(path + " = " + (value ?? "null"));
			return;
		}
		IList list = value as IList;
		if (list != null)
		{
			for (int i = 0; i < list.Count; i++) Print(path + "[" + i + "]", list[i], filter);
			return;
		}
		// Anything else is walked through its public instance fields, building paths such as
		// "data.level".
		foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			Print(path + "." + f.Name, f.GetValue(value), filter);
	}

	static string PathOf(Transform t)
	{
		// Builds a path such as "UI/Panel/Label".
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	static void PrintLabels(string filter)
	{
		foreach (GameObject go in Engine.Objects)
		{
			UILabel label = go.GetComponent<UILabel>();
			// Newlines are escaped so that each label prints on one line.
			if (label != null && go.activeInHierarchy && PathOf(go.transform).Contains(filter))
				Console.WriteLine(PathOf(go.transform) + ": " + label.text.Replace("\n", "\\n"));
		}
	}

	static void PrintScreen(string filter)
	{
		Console.WriteLine("activeId: " + cUI.activeId);
		// With a filter, every object whose path contains it and that is active in the hierarchy
		// is listed; without one, active roots are grouped by name, for example "open: Dialog x2".
		if (filter != null)
		{
			foreach (GameObject go in Engine.Objects.Where(go => go.activeInHierarchy && PathOf(go.transform).Contains(filter)))
				Console.WriteLine("open: " + PathOf(go.transform));
			return;
		}
		foreach (IGrouping<string, GameObject> roots in Engine.Objects.Where(go => go.transform.parent == null && go.activeSelf).GroupBy(go => go.name))
			Console.WriteLine("open: " + roots.Key + (roots.Count() > 1 ? " x" + roots.Count() : ""));
	}
}
