/*
 * Runs the game without a screen from a script of typed commands. Main checks the optional command
 * file, opens PlayerPrefs and builds the comic scene. It then feeds each line to one Shell until
 * input ends or the application is quitting, and saves PlayerPrefs last. Shell splits a line into
 * words and maps the first word to a simulated event: a timed wait, an NGUI click or press, a 2D
 * trigger contact, an animation event, an immediate-mode button or a key state. Only click, press,
 * hit and send end with Engine.Flush. Show prints the visible state and only the sounds and
 * activity calls recorded since the previous show.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: loads the comic, then runs the player's commands, one a line, from the file named on the command
/// line or from standard input. At the end it saves PlayerPrefs.
/// </summary>
public static class Program {
	public static int Main(string[] args) {
		// A named file that does not exist ends the run with exit code 1 before PlayerPrefs is
		// opened or any scene is built.
		if (args.Length > 0 && !File.Exists(args[0])) {
			Console.WriteLine("no command file " + args[0]);
			return 1;
		}
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		PlayerPrefs.Open("PlayerPrefs.txt");
		Scenes.Load("manhua");
		Shell shell = new Shell(Console.Out);
		string line;
		// Quitting is checked before each read, so once the game asks to quit no further line is
		// read or echoed.
		while (!Application.quitting && (line = input.ReadLine()) != null) {
			// Each command is echoed before it runs, so its messages appear under it in the
			// output.
			Console.WriteLine("> " + line);
			shell.Do(line);
		}
		// Reached both at the end of input and on quitting, so the saved values are kept either
		// way.
		PlayerPrefs.Save();
		return 0;
	}
}

/// <summary>
/// Turns typed commands into the events that Unity and NGUI would send: frames, clicks, presses, contacts,
/// animation events, immediate-mode buttons and held keys.
/// </summary>
public class Shell {
	readonly TextWriter output;
	/// <summary>
	/// How many entries of AudioSource.played and AndroidJavaObject.calls Show has already printed,
	/// so each show lists only what came after the previous one.
	/// </summary>
	int playedShown, callsShown;

	public Shell(TextWriter output) {
		this.output = output;
	}

	public void Do(string line) {
		// Spaces, tabs and carriage returns all separate words and empty words are dropped, so
		// Windows line ends and repeated spaces leave no empty arguments. A blank line or a line
		// starting with # does nothing.
		string[] words = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) {
			return;
		}
		switch (words[0]) {
		case "wait":
			float seconds;
			// A wait whose number is missing or does not parse runs no time at all.
			if (Number(words, 1, out seconds)) {
				Engine.Run(seconds);
			}
			// wait, gui, key and show return here without reaching Engine.Flush.
			return;
		case "click":
			Press(words, false);
			break;
		case "press":
			Press(words, true);
			break;
		case "hit":
			Hit(words);
			break;
		case "send":
			Send(words);
			break;
		case "gui":
			Gui(string.Join(" ", words.Skip(1)));
			return;
		case "key":
			Key(words);
			return;
		case "show":
			Show();
			return;
		default:
			output.WriteLine("unknown command " + words[0] + " (wait, click, press, hit, send, gui, key, show)");
			return;
		}
		// Reached only by click, press, hit and send, whether or not a message was actually
		// delivered.
		Engine.Flush();
	}

	// The first active object named NAME, else the first whose name starts with it.
	public static GameObject Find(string name) {
		// Only objects active in the hierarchy count, and an exact match wins over an earlier
		// prefix match. So "level" finds the object named level even if level1 comes first, while
		// "page_gou" finds page_gouMaiPao.
		GameObject[] active = Engine.All.Where(go => go.activeInHierarchy).ToArray();
		return active.FirstOrDefault(go => go.name == name) ?? active.FirstOrDefault(go => go.name.StartsWith(name));
	}

	/// <summary>
	/// Reads the name at words[index]. If the word is missing or nothing matches, it writes an
	/// error that starts with the command word and returns null, so callers only need to return.
	/// </summary>
	GameObject Named(string[] words, int index) {
		if (words.Length <= index) {
			output.WriteLine(words[0] + ": a name is missing");
			return null;
		}
		GameObject go = Find(words[index]);
		if (go == null) {
			output.WriteLine(words[0] + ": no active object named " + words[index]);
		}
		return go;
	}

	bool Number(string[] words, int index, out float value) {
		value = 0;
		// The invariant culture makes "0.5" parse as one half whatever the machine's locale. On
		// failure the message tells a missing word apart from a bad one, and value stays 0.
		if (words.Length > index && float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out value)) {
			return true;
		}
		output.WriteLine(words[0] + ": " + (words.Length > index ? words[index] + " is not a number" : "a number is missing"));
		return false;
	}

	// NGUI sends clicks and presses only to an object whose collider is on.
	void Press(string[] words, bool press) {
		GameObject go = Named(words, 1);
		if (go == null) {
			return;
		}
		Collider collider = go.GetComponent<Collider>();
		if (collider == null || !collider.enabled) {
			output.WriteLine(words[0] + ": " + go.name + " takes no clicks now (" + (collider == null ? "no collider" : "its collider is off") + ")");
			return;
		}
		if (!press) {
			Deliver(go, "OnClick", null);
			return;
		}
		float x, y;
		// press needs screen x and y. If x fails, y is not parsed, so only one error is printed.
		if (Number(words, 2, out x) && Number(words, 3, out y)) {
			// The position is stored before the two OnPress messages are sent back to back, so a
			// handler that reads Input.mousePosition sees it.
			Input.mousePosition = new Vector3(x, y, 0);
			Deliver(go, "OnPress", true);
			Deliver(go, "OnPress", false);
		}
	}

	void Hit(string[] words) {
		GameObject go = Named(words, 1);
		// The second name is looked up only when the first was found, so a bad first name gives a
		// single message.
		GameObject other = go == null ? null : Named(words, 2);
		if (other == null) {
			return;
		}
		Collider2D collider = other.GetComponent<Collider2D>();
		if (collider == null || !collider.enabled) {
			output.WriteLine("hit: " + other.name + " has no collider on");
			return;
		}
		// The first object receives OnTriggerEnter2D with the second object's Collider2D, as if
		// the second had just entered it.
		Deliver(go, "OnTriggerEnter2D", collider);
	}

	// The animation events: the methods that no script calls and Unity does not send, with the scripts that have them.
	static readonly Dictionary<string, Type> events = new Dictionary<string, Type> {
		{ "playFeiTingSound", typeof(feiTingSetup) }, { "openZaDan", typeof(feiTingSetup) }, { "openCollider", typeof(feiTingSetup) },
		{ "openSound", typeof(feiTingPaoSetup) }, { "effectStart", typeof(getJinBiRootSetup) },
		{ "openKuangBaoMusic", typeof(kuangbaoSetup) }, { "closeKuangBaoMusic", typeof(kuangbaoSetup) } };

	void Send(string[] words) {
		GameObject go = Named(words, 1);
		Type script;
		if (go == null) {
			return;
		} else if (words.Length < 3) {
			output.WriteLine("send: an animation event is missing (" + string.Join(", ", events.Keys) + ")");
		} else if (words[2] == "orderProcess") {
			output.WriteLine("send: orderProcess comes only from the activity, after a paid order");
		} else if (!events.TryGetValue(words[2], out script)) {
			output.WriteLine("send: " + words[2] + " is not an animation event (" + string.Join(", ", events.Keys) + ")");
		} else if (!go.components.Any(c => script.IsInstanceOfType(c))) {
			output.WriteLine(go.name + " has no " + words[2]);
		} else {
			// Animation events take no argument here, so null is sent as the value.
			go.SendMessage(words[2], null);
		}
	}

	void Deliver(GameObject go, string method, object value) {
		// Used for NGUI and physics messages: the message is sent only when Engine.Receives
		// reports a receiver, otherwise the missing method is reported.
		if (Engine.Receives(go, method)) {
			go.SendMessage(method, value);
		} else {
			output.WriteLine(go.name + " has no " + method);
		}
	}

	void Gui(string caption) {
		// The caption is the rest of the line joined by single spaces, so "gui  Buy   coins"
		// presses "Buy coins". A button drawn during the frame with that caption is expected to
		// set GUI.taken.
		GUI.pressed = caption;
		GUI.taken = false;
		Engine.Frame();
		// Cleared right after the one frame, so later frames press nothing.
		GUI.pressed = null;
		if (!GUI.taken) {
			output.WriteLine("gui: no button " + caption);
		}
	}

	void Key(string[] words) {
		KeyCode key;
		// KeyCode names are matched case-sensitively, as in "key Pause down". Anything else, or a
		// third word other than down or up, only prints the usage.
		if (words.Length < 3 || !Enum.TryParse(words[1], out key) || (words[2] != "down" && words[2] != "up")) {
			output.WriteLine("key: give a key (Pause) and down or up");
		} else if (words[2] == "down") {
			Input.held.Add(key);
		} else {
			// Releasing drops the key from the held keys and records it in Input.released.
			Input.held.Remove(key);
			Input.released.Add(key);
		}
	}

	// The active labels, the pages shown, the walkers in each lane, what played, the activity's calls and the saved values.
	void Show() {
		GameObject[] active = Engine.All.Where(go => go.activeInHierarchy).ToArray();
		foreach (GameObject go in active) {
			UILabel label = go.GetComponent<UILabel>();
			if (label != null) {
				output.WriteLine("  " + go.name + ": " + label.text);
			}
		}
		// Only active pages are listed, so these are the pages now open. Their close buttons,
		// named with the _close suffix, are left out.
		output.WriteLine("pages: " + string.Join(" ", active.Where(go => go.name.StartsWith("page_") && !go.name.EndsWith("_close")).Select(go => go.name)));
		IEnumerable<GameObject> lanes = active.Where(go => go.name.StartsWith("chushengdian"));
		if (lanes.Any()) {
			// One number per lane: the count of walkers currently parented under that lane.
			output.WriteLine("walkers: " + string.Join(" ", lanes.Select(go => go.transform.children.Count)));
		}
		output.WriteLine("music: " + string.Join(" ", active.Select(go => go.GetComponent<AudioSource>()).Where(a => a != null && a.isPlaying).Select(a => a.name)));
		// Skip and the count taken right after it make each show print only the sounds played
		// since the last show.
		output.WriteLine("played: " + string.Join(" ", AudioSource.played.Skip(playedShown)));
		playedShown = AudioSource.played.Count;
		output.WriteLine("activity: " + string.Join(", ", AndroidJavaObject.calls.Skip(callsShown)));
		callsShown = AndroidJavaObject.calls.Count;
		GameManager game = GameManager.Instance;
		// GameManager.Instance is looked up each time, so saved values appear only once the home
		// scene has made one.
		if (game != null) {
			output.WriteLine("saved: coins " + (game.getJinBi1() + game.getJinBi2()) + ", rounds 2-6 " + string.Join(" ", Rounds(game))
				+ ", level " + game.getWanJiaLevel() + ", experience " + game.getWanJiaJingyan()
				+ ", trophies " + (game.getJiangBeiShuLiang1() + game.getJiangBeiShuLiang2()) + ", airships " + game.getfeiTing()
				+ ", tutorial " + game.getYindao());
		}
	}

	/// <summary>
	/// Entry k is round k + 2, each the sum of its two stored parts. Index 0 is round 2 and index 4
	/// is round 6.
	/// </summary>
	static int[] Rounds(GameManager game) {
		return new int[] {
			game.getPao2ShulLiang1() + game.getPao2ShulLiang2(), game.getPao3ShulLiang1() + game.getPao3ShulLiang2(),
			game.getPao4ShulLiang1() + game.getPao4ShulLiang2(), game.getPao5ShulLiang1() + game.getPao5ShulLiang2(),
			game.getPao6ShulLiang1() + game.getPao6ShulLiang2() };
	}
}
