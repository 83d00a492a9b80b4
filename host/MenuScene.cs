// The start: does the engine's part for the main-menu scene. It builds the objects the scripts look up, runs
// Awake, Start and frames, and takes typed commands from standard input (listed in README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public class MenuScene
{
	/// <summary>
	/// The carousel objects sit under this prefix, so the constructor and Describe reach the same
	/// objects through it.
	/// </summary>
	const string Buttons = "UI Root/MainMenu/Butons_MainMenu/";

	public static void Main()
	{
		MenuScene scene = new MenuScene();
		// A first line that is not a pref is not lost: it stays in line and becomes the first
		// command after Start.
		string line = Console.ReadLine();

		// Stored progress typed first is there before the scene starts, as earlier play would have left it.
		while(line != null && line.StartsWith("pref "))
		{
			Console.WriteLine(scene.Run(line));
			line = Console.ReadLine();
		}

		// Start runs only after the prefs are stored, so Controller_StaticValues.Awake reads the
		// stored isSound, and an isSound of 0 keeps the music stopped.
		scene.Start();
		Console.WriteLine(scene.Describe());

		// Input ends on end of file or "quit", or after the command whose script called
		// Application.Quit; Describe's last screen then reports that Quit.
		while(line != null && line.Trim() != "quit" && !Application.quitCalled)
		{
			Console.WriteLine("> " + line);
			Console.WriteLine(scene.Run(line));
			line = Console.ReadLine();
		}
	}

	/// <summary>
	/// A fresh scene: the engine's state, the stored prefs and the Android activities start anew.
	/// </summary>
	public MenuScene()
	{
		// These engine values are static and survive from one scene to the next in the same
		// process, as in the tests, so each one is reset here before any object is built.
		GameObject.roots.Clear();
		MonoBehaviour.pending.Clear();
		PlayerPrefs.DeleteAll();
		Time.time = 0;
		Application.loadedLevelName = null;
		Application.quitCalled = false;
		com.games.apps.main.MainPanelActivity.ctx = new com.games.apps.main.MainPanelActivity();
		com.mobi.apps.main.MainActivity.ctx = new com.mobi.apps.main.MainActivity();

		// Add creates missing parents on the way. "UI Root" becomes the first root, so behaviours
		// are collected under it first and the controller roots follow in the order added here;
		// Awake, Start and Update run in that same order.
		Add(Buttons + "Button_Current", typeof(UISprite), typeof(Animation));
		// Describe reports the first of these six details whose UISprite is enabled.
		for(int i = 1; i <= 6; i++)
			Add(Buttons + "Button_Current/Detail_" + i, typeof(UISprite));
		Add(Buttons + "Button_Prev", typeof(UISprite));
		Add(Buttons + "Button_Next", typeof(UISprite));
		Add("UI Root/AboutMenu");
		Add("UI Root/HelpMenu");
		Add("UI Root/LoadingMenu");
		Add("UI Root/Achievment/Detail", typeof(UILabel));
		// The 16 locks match the 1..16 loop in Controller_AchieManager.OpenAchie and Describe's
		// locked list.
		for(int i = 1; i <= 16; i++)
			Add("UI Root/Achievment/Achieve_" + i + "/Background");
		for(int i = 1; i <= 9; i++)
			Add("UI Root/LicenseMenu/Lic_" + i + "/Background");
		Add("UI Root/privacy_policy_prompt/Draggable/LagPosition/DragTilt/Panel/Quest Log/Scroll Bar", typeof(UIScrollBar));
		Add("UI Root/MessageCentre", typeof(Controller_Message));
		Add("UI Root/MessageCentre/Sprite_LowerMessage", typeof(Animation));
		Add("UI Root/MessageCentre/Sprite_LowerMessage/message", typeof(UILabel));
		Add("UI Root/ExitPrompt");
		// The AudioSource is needed because Controller_StaticValues.Awake plays gameObject.audio;
		// Describe reads its isPlaying for the music line.
		Add("Controller_StaticValues", typeof(AudioSource), typeof(Controller_StaticValues), typeof(Controller_NonDestructible));
		Add("Controller_AchieManager", typeof(Controller_AchieManager));
		Add("Controller_MainMenu", typeof(Controller_MainMenu));
		Add("gamelogic_engine", typeof(gamelogic_engine));
	}

	public void Start()
	{
		// The list is taken once, so a behaviour added during Awake gets neither call. Neither
		// loop checks activity, so behaviours on inactive objects get Awake and Start as well.
		List<MonoBehaviour> behaviours = Behaviours();
		foreach(MonoBehaviour behaviour in behaviours)
			Call(behaviour, "Awake");
		foreach(MonoBehaviour behaviour in behaviours)
			Call(behaviour, "Start");
	}

	/// <summary>
	/// Runs one typed command and returns what the screen then shows.
	/// </summary>
	public string Run(string command)
	{
		// The command splits at most once, so message text keeps its spaces: "message Hello there"
		// gives "message" and "Hello there". An empty line yields "" and reaches the help text.
		string[] words = command.Trim().Split(new char[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1] : "";
		try
		{
			switch(words[0])
			{
			case "click":
				// A click reaches every behaviour on an active object that has a method of that
				// exact name, public or not. A name no receiver has returns the reply at once and
				// runs no frame.
				List<MonoBehaviour> receivers = Behaviours().Where(b => b.gameObject.activeInHierarchy && Method(b, argument) != null).ToList();
				if(receivers.Count == 0)
					return "no button sends " + argument;
				foreach(MonoBehaviour receiver in receivers)
					Call(receiver, argument);
				Frame();
				break;
			case "escape":
				// Frame clears keysDown at its end, so the key counts as pressed for exactly one
				// frame.
				Input.keysDown.Add(KeyCode.Escape);
				Frame();
				break;
			case "swipe":
				// The press and the release fall in two separate frames, so a script sees the
				// button go down and then up. On the 1080 px screen, "swipe -109" presses at x 540
				// and releases at x 431.
				float x = Screen.width / 2;
				Input.mousePosition = new Vector3(x, 100, 0);
				Input.mouseButtonDown = true;
				Frame();
				// Parsing with the invariant culture reads "0.5" the same under any locale; a bad
				// number throws FormatException and gets the "not a number" reply.
				Input.mousePosition = new Vector3(x + float.Parse(argument, CultureInfo.InvariantCulture), 100, 0);
				Input.mouseButtonUp = true;
				Frame();
				break;
			case "wait":
				// Each Frame adds 0.02 s, so "wait 0.4" runs about 20 frames; a zero or negative
				// value runs none.
				float end = Time.time + float.Parse(argument, CultureInfo.InvariantCulture);
				while(Time.time < end)
					Frame();
				break;
			case "message":
				Call(Behaviours().OfType<Controller_Message>().First(), "ShowLowerMessage", argument);
				Frame();
				break;
			case "pref":
				string[] pref = argument.Split(' ');
				// This returns before any frame or Describe, which lets Main store prefs before
				// the scene has started.
				PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
				return "stored " + pref[0] + " = " + pref[1];
			default:
				return "commands: click NAME, escape, swipe DX, wait SECONDS, message TEXT, pref KEY VALUE, quit";
			}
		}
		catch(FormatException)
		{
			return "not a number: " + command;
		}
		return Describe();
	}

	/// <summary>
	/// One frame: Update of each behaviour on an active object, then the Invokes that fall due.
	/// </summary>
	void Frame()
	{
		// Time moves first, so an Invoke("X", 0.5) made at time 0.02 falls due in the first frame
		// whose time reaches 0.52.
		Time.time += Time.deltaTime;
		foreach(MonoBehaviour behaviour in Behaviours())
			if(behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				Call(behaviour, "Update");

		// The due list is copied because entries are removed while it is walked; an Invoke added
		// in this pass waits for a later frame.
		foreach(var invoke in MonoBehaviour.pending.Where(p => p.due <= Time.time).ToList())
		{
			MonoBehaviour.pending.Remove(invoke);
			// The scene is looked up afresh for each Invoke, so once a LoadLevel has dropped a
			// root, later Invokes aimed at that root's behaviours are discarded without being run.
			if(Behaviours().Contains(invoke.target))
				Call(invoke.target, invoke.method);
		}

		// Clearing input after the Invokes limits each press to the one frame it was given in.
		Input.keysDown.Clear();
		Input.mouseButtonDown = false;
		Input.mouseButtonUp = false;
	}

	public string Describe()
	{
		StringBuilder screen = new StringBuilder();
		// Once a level load drops UI Root, only the sound and level lines remain.
		GameObject ui = GameObject.Find("UI Root");
		if(ui != null)
		{
			// Panels are the active children of UI Root in child order, space-separated; the
			// always-present MessageCentre is left out.
			screen.AppendLine("panels: " + string.Join(" ", ui.transform.children.Select(c => c.gameObject)
				.Where(p => p.activeSelf && p.name != "MessageCentre").Select(p => p.name)));

			Transform current = Get(Buttons + "Button_Current").transform;
			Transform detail = current.children.FirstOrDefault(d => d.GetComponent<UISprite>().enabled);
			screen.AppendLine("carousel: " + Get(Buttons + "Button_Prev").GetComponent<UISprite>().spriteName
				+ " | " + current.GetComponent<UISprite>().spriteName
				+ " | " + Get(Buttons + "Button_Next").GetComponent<UISprite>().spriteName
				+ " (" + (detail == null ? "no detail" : detail.gameObject.name) + " shown)");

			// GameObject.Find returns null for inactive objects, so this line appears only while
			// the Achievment panel is active.
			if(GameObject.Find("UI Root/Achievment") != null)
				screen.AppendLine("achievements: " + Get("UI Root/Achievment/Detail").GetComponent<UILabel>().text + "| locked:"
					+ string.Concat(Enumerable.Range(1, 16).Where(i => Get("UI Root/Achievment/Achieve_" + i + "/Background").activeSelf).Select(i => " " + i)));

			// The page is the first active child of LicenseMenu, and an active Background marks it
			// as locked.
			GameObject page = GameObject.Find("UI Root/LicenseMenu") == null ? null
				: Get("UI Root/LicenseMenu").transform.children.Select(c => c.gameObject).FirstOrDefault(p => p.activeSelf);
			if(page != null)
				screen.AppendLine("licence: " + page.name + (page.transform.FindChild("Background").gameObject.activeSelf ? " locked" : " unlocked"));

			screen.AppendLine("message: " + Get("UI Root/MessageCentre/Sprite_LowerMessage/message").GetComponent<UILabel>().text
				+ (Get("UI Root/MessageCentre/Sprite_LowerMessage").animation.IsPlaying("showLowerMessage") ? " (showLowerMessage playing)" : ""));
		}

		// Find gives null when this object is inactive or has been dropped, and the music is then
		// reported as stopped.
		GameObject staticValues = GameObject.Find("Controller_StaticValues");
		screen.AppendLine("sound: " + (Controller_StaticValues.isSound == 1 ? "on" : "off")
			+ ", music " + (staticValues != null && staticValues.audio.isPlaying ? "playing" : "stopped"));
		// Before any LoadLevel the name is null and reads as main menu; objects lists the
		// remaining roots in order.
		screen.Append("level: " + (Application.loadedLevelName ?? "main menu")
			+ "; objects: " + string.Join(", ", GameObject.roots.Select(r => r.name)));
		if(Application.quitCalled)
			screen.Append("\nApplication.Quit: the program ends");
		return screen.ToString();
	}

	/// <summary>
	/// The object at that path, active or not, created with its parents where missing, with those components.
	/// </summary>
	static GameObject Add(string path, params Type[] components)
	{
		GameObject gameObject = Get(path);
		// Components are added on every call, so adding to a path twice gives duplicates, and
		// GetComponent returns the first one.
		foreach(Type component in components)
			gameObject.AddComponent(component);
		return gameObject;
	}

	/// <summary>
	/// Unlike GameObject.Find, this finds inactive objects and never returns null: each segment is
	/// looked up first among roots and then among children, and a missing one is created under the
	/// previous segment.
	/// </summary>
	static GameObject Get(string path)
	{
		Transform found = null;
		foreach(string name in path.Split('/'))
		{
			Transform next = found == null ? GameObject.roots.Where(r => r.name == name).Select(r => r.transform).FirstOrDefault()
				: found.FindChild(name);
			if(next == null)
			{
				next = new GameObject(name).transform;
				// A new GameObject starts as a root, and the parent setter moves it under found;
				// for the first segment found is null, so it stays a root.
				next.parent = found;
			}
			found = next;
		}
		return found.gameObject;
	}

	static List<MonoBehaviour> Behaviours()
	{
		List<MonoBehaviour> found = new List<MonoBehaviour>();
		// The roots are snapshotted; each root contributes its own components before its
		// children's, depth first.
		foreach(GameObject root in GameObject.roots.ToList())
			Collect(root.transform, found);
		return found;
	}

	static void Collect(Transform transform, List<MonoBehaviour> found)
	{
		found.AddRange(transform.gameObject.components.OfType<MonoBehaviour>());
		foreach(Transform child in transform.children)
			Collect(child, found);
	}

	static MethodInfo Method(MonoBehaviour behaviour, string name)
	{
		return behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
	}

	/// <summary>
	/// Calls a script's method where it has one; an exception is printed, as the engine's console would, and the run goes on.
	/// </summary>
	static void Call(MonoBehaviour behaviour, string name, params object[] args)
	{
		MethodInfo method = Method(behaviour, name);
		// A missing method is skipped quietly, so a script may lack Awake, Start or Update.
		if(method == null)
			return;
		try
		{
			method.Invoke(behaviour, args);
		}
		catch(TargetInvocationException e)
		{
			// Only exceptions thrown inside the script arrive wrapped in
			// TargetInvocationException; those are printed, and the run goes on.
			Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + behaviour.GetType().Name + "." + name);
		}
	}
}
