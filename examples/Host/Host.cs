/*
 * Drives the game scripts from text commands on standard input. Main sets Make as the scene
 * builder, loads "logo", then hands each line to Command until input ends. Command turns mouse,
 * key, click and wait into Input changes followed by Engine.Frame ticks of 0.1 seconds, and show
 * prints each object's name, position and angles. Make creates the objects of each scene and sets
 * the fields of their scripts.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Host {
	/// <summary>
	/// Seconds that each command-driven frame adds to Time.time; wait divides by it to get a frame
	/// count.
	/// </summary>
	const float frame = 0.1f;

	public static void Main () {
		// Must be set before Load, because Engine.Load calls build with the scene name.
		Engine.build = Make;
		Engine.Load ("logo");
		string line;
		while ((line = Console.ReadLine ()) != null)
			Command (line);
	}

	public static void Command (string line) {
		// Repeated spaces give no empty words, and a blank line leaves words empty so the switch
		// gets "" and matches no case; a command missing its arguments throws on words[1] or
		// words[2].
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length > 0 ? words[0] : "") {
		case "mouse":
			Input.mousePosition = new Vector3 (Number (words[1]), Number (words[2]), 0);
			Engine.Frame (frame);
			break;
		case "key":
			// The released name lasts one frame, because Engine.Frame clears the set after the
			// scripts have run.
			Input.Release (words[1]);
			Engine.Frame (frame);
			break;
		case "click":
			// Named "mouse 0" so that Input.GetMouseButtonUp (0) reports it.
			Input.Release ("mouse 0");
			Engine.Frame (frame);
			break;
		case "wait":
			// Round rather than a cast, since a float quotient can fall just under a whole number;
			// "wait 9.9" gives 99 frames, and zero or negative waits run none.
			for (int i = (int) Math.Round (Number (words[1]) / frame); i > 0; i--)
				Engine.Frame (frame);
			break;
		case "show":
			foreach (GameObject o in Engine.objects)
				Console.WriteLine (o.name + " " + o.transform.position + " " + o.transform.localEulerAngles);
			break;
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same whatever the machine's locale.
	/// </summary>
	static float Number (string word) { return float.Parse (word, CultureInfo.InvariantCulture); }

	/// <summary>
	/// A name matching no branch builds nothing and leaves the scene empty.
	/// </summary>
	public static void Make (string scene) {
		if (scene == "logo") {
			new GameObject ("logo").AddComponent<mainLogo> ();
		} else if (scene == "menu") {
			menuSys menu = new GameObject ("menu").AddComponent<menuSys> ();
			menu.head1 = Place ("head1", -2, 0);
			menu.head2 = Place ("head2", 2, 0);
			menu.markYStartGame1 = 1;
			menu.markYInfo2 = -1;
			menu.rollingHeadY1 = 2;
			menu.rollingHeadY2 = -2;
		} else if (scene == "startGame") {
			GameObject game = new GameObject ("game");
			game.AddComponent<pressEnter> ();
			game.AddComponent<MainSys> ();
			GameObject player = new GameObject ("player");
			textForGame intro = new GameObject ("intro").AddComponent<textForGame> ();
			intro.player = player;
			intro.textBox = Place ("introText", 0, -100);
			intro.howManyEnter = 1;
			intro.playerOffset = 1;
			GameObject question = Place ("question", 0, -100);
			// For box 2 the fields give choiceBoxToWhatY -2 and a pointer band of x -1 to 1, y
			// -2.5 to -1.5; box 1 gets y -1 and a band of -1.5 to -0.5.
			for (int i = 1; i <= 2; i++) {
				GameObject box = Place ("choiceBox" + i, 0, -100);
				choice c = box.AddComponent<choice> ();
				c.player = player;
				c.Text = question;
				c.choiceBox = box;
				c.howManyEnter = 2;
				c.howManyChoice = 2;
				c.textComparedToY = 1;
				c.forChoiceReact = i;
				c.pathToWhat = i;
				c.choiceBoxToWhatY = -i;
				c.mouseToWhatX1 = -1;
				c.mouseToWhatX2 = 1;
				c.mouseToWhatY1 = -i - 0.5f;
				c.mouseToWhatY2 = -i + 0.5f;
			}
			// end1 gets path 1 and howManyEnter 3; end2 gets path 2 and howManyEnter 4.
			End ("end1", 1, 3);
			End ("end2", 2, 4);
		}
	}

	static GameObject Place (string name, float x, float y) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	static void End (string name, float path, int howManyEnter) {
		theEnd end = new GameObject (name).AddComponent<theEnd> ();
		end.path = path;
		end.howManyEnter = howManyEnter;
	}
}
