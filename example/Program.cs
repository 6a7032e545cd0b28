// Does the Unity player's part, which can't run here: builds each scene's objects the way the scripts
// look them up, runs frames, and turns typed taps, tilts, keys and contacts into the scripts' messages.
// Commands, one a line: tap NAME, tilt X Y, wait SECONDS, touch NAME, escape.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Game game = new Game ();
Console.WriteLine (game.State ());
string line;
while ((line = Console.ReadLine ()) != null)
	Console.WriteLine (game.Run (line));

public class Game {

	const float FrameSeconds = 0.1f;

	public string scene;

	public Game () {
		Load ("Menu");
	}

	/// <summary>
	/// Builds the scene and runs its first frame, drawn before any time passes.
	/// </summary>
	public void Load (string name) {
		Player.objects.Clear ();
		scene = name;
		if (name == "Menu")
			new GameObject ("Stages").AddComponent<Stages> ();
		else if (name == "StagesScreen")
			StagesScreen ();
		else
			Level (int.Parse (name.Substring ("Level".Length)));
		Player.Frame (0);
	}

	void StagesScreen () {
		LockedLevels locks = new GameObject ("LockedLevels").AddComponent<LockedLevels> ();
		Stage (1);
		for (int n = 2; n <= 15; n++) {
			// The inspector's wiring: LockedLevels' fields are set by name.
			typeof (LockedLevels).GetField ("LockedLevel" + n).SetValue (locks, new GameObject ("LockedLevel" + n));
			GameObject unlocked = Stage (n);
			unlocked.SetActive (false);
			typeof (LockedLevels).GetField ("UnlockedLevel" + n).SetValue (locks, unlocked);
		}
	}

	GameObject Stage (int n) {
		GameObject stage = new GameObject ("Level" + n);
		stage.AddComponent<SelectStage> ().ThisLevel = "Level" + n;
		return stage;
	}

	void Level (int n) {
		GameObject ball = new GameObject ("Ball");
		Power power = ball.AddComponent<Power> ();
		ball.AddComponent<Powers> ();
		ball.AddComponent<Collider> ();
		new GameObject ("Cylinder").AddComponent<Collider> ();
		new GameObject ("Zemin").AddComponent<Collider> ();
		power.Timer = new GameObject ("Timer").AddComponent<GUIText> ();

		GameObject subMenu = new GameObject ("SubMenu");
		Play play = new GameObject ("Play", subMenu).AddComponent<Play> ();
		new GameObject ("Retry", subMenu).AddComponent<Retry> ().ThisStage = scene;
		new GameObject ("Stages", subMenu).AddComponent<Stages> ();

		GameObject pauseButton = new GameObject ("PauseButton");
		PauseButton pause = pauseButton.AddComponent<PauseButton> ();
		pause.Pause = play.Pause = pauseButton.AddComponent<GUITexture> ();
		pause.SubMenu = play.SubMenu = power.SubMenu = subMenu;
		power.PauseButton = pauseButton;
		power.ThisLevel = scene;
		power.NextLevel = n < 15 ? "Level" + (n + 1) : "StagesScreen";

		GameObject tapToStart = new GameObject ("TapToStart");
		TapToStart tap = tapToStart.AddComponent<TapToStart> ();
		tap._TapToStart = tapToStart;
		tap.PauseButton = pauseButton;
	}

	/// <summary>
	/// Runs one command, then loads the scene that it asked for; returns what to print.
	/// </summary>
	public string Run (string command) {
		string error = Do (command.Split (' ', StringSplitOptions.RemoveEmptyEntries));
		if (Application.levelAsked != null) {
			string next = Application.levelAsked;
			Application.levelAsked = null;
			Load (next);
		}
		return (error == null ? "" : error + "\n") + State ();
	}

	string Do (string[] words) {
		string verb = words.Length > 0 ? words[0] : "";
		if (verb == "tap" && words.Length == 2) {
			GameObject target = Shown (words[1]);
			if (target == null)
				return words[1] + " is not shown";
			target.SendMessage ("OnMouseDown");
			target.SendMessage ("OnMouseUp");
			Player.Frame (FrameSeconds);
		} else if (verb == "tilt" && words.Length == 3 && Number (words[1], out float x) && Number (words[2], out float y)) {
			Input.acceleration = new Vector3 (x, y, 0);
		} else if (verb == "wait" && words.Length == 2 && Number (words[1], out float seconds)) {
			for (int i = (int)Math.Round (seconds / FrameSeconds); i > 0; i--)
				Player.Frame (FrameSeconds);
		} else if (verb == "touch" && words.Length == 2) {
			GameObject ball = Shown ("Ball"), other = Shown (words[1]);
			if (ball == null || other == null)
				return (ball == null ? "Ball" : words[1]) + " is not shown";
			Collider collider = other.GetComponent<Collider> ();
			if (collider == null)
				return words[1] + " has no collider";
			ball.SendMessage ("OnTriggerEnter", collider);
		} else if (verb == "escape" && words.Length == 1) {
			Input.keyDown = KeyCode.Escape;
			Player.Frame (FrameSeconds);
			Input.keyDown = null;
		} else {
			return "unknown command: " + string.Join (" ", words);
		}
		return null;
	}

	static bool Number (string word, out float value) =>
		float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	static GameObject Shown (string name) => Player.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

	/// <summary>
	/// The scene, Time.timeScale, then every shown object: the ball with its position, a text with its
	/// colour.
	/// </summary>
	public string State () {
		return string.Join (" ", Player.objects.Where (o => o.activeInHierarchy).Select (o => {
			Vector3 p = o.transform.position;
			if (o.name == "Ball")
				return string.Format (CultureInfo.InvariantCulture, "Ball({0:F2}, {1:F2}, {2:F2})", p.x, p.y, p.z);
			GUIText text = o.GetComponent<GUIText> ();
			return text == null ? o.name : o.name + "=" + text.text + "/" + (text.color == Color.red ? "red" : "white");
		}).Prepend ("[" + scene + "] timeScale=" + Time.timeScale.ToString (CultureInfo.InvariantCulture)));
	}
}
