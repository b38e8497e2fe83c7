// The start: does Unity's part and no more. It builds the scene in code, sends Awake and Start, then
// runs one frame per input line (see README) and prints what the frame left.
using System;
using System.Globalization;
using UnityEngine;

public class Scene
{
	public GameObject player = new GameObject();
	public GameGUI gui = new GameGUI();
	MonoBehaviour[] scripts;
	int frame;

	public Scene()
	{
		gui.googleMobileAdsScript = new GoogleMobileAdsScript();
		gui.startAppAds = new StartAppAds();
		// Each Texture2D field gets a texture named after the field, so GUI.drawn records a
		// drawing by that field name, such as titleTexture.
		foreach (var field in typeof(GameGUI).GetFields())
			if (field.FieldType == typeof(Texture2D))
				field.SetValue(gui, new Texture2D { name = field.Name });
		gui.bubble = new Font { name = "bubble" };
		// Send goes through this array in order, so each message reaches Touchinput before GameGUI
		// within a frame.
		scripts = new MonoBehaviour[] { new Touchinput { player = player }, gui };
		Send("Awake");
		Send("Start");
	}

	void Send(string method)
	{
		// SendMessage skips a script that has no method of that name.
		foreach (var script in scripts)
			script.SendMessage(method);
	}

	public string Frame(string line)
	{
		var words = line.Split(' ');
		// Invariant culture makes "0.5" parse the same whatever the machine's locale.
		float Number(int index) { return float.Parse(words[index], CultureInfo.InvariantCulture); }
		// Touches, keys and the GUI click are cleared before each frame, so any input lasts one
		// frame only; an empty line, or a first word the switch does not know, runs a frame with
		// no input.
		Input.touches = new Touch[0];
		Input.keysDown.Clear();
		GUI.click = null;
		GUI.drawn.Clear();
		switch (words[0])
		{
			// For "touch 1700 100 Stationary", there is one touch at (1700, 100), measured from
			// the bottom left, in the Stationary phase.
			case "touch": Input.touches = new[] { new Touch { position = new Vector2(Number(1), Number(2)), phase = Enum.Parse<TouchPhase>(words[3]) } }; break;
			case "click": GUI.click = new Vector2(Number(1), Number(2)); break;
			case "key": Input.keysDown.Add(Enum.Parse<KeyCode>(words[1])); break;
			case "race": GameGUI.UpdateStatus(words[1] == "on"); break;
			case "best": GameGUI.UpdateTime((int)Number(1)); break;
			case "turns": GameGUI.UpdateTurns((int)Number(1)); break;
			case "info": GameGUI.infoStatus = true; break;
		}
		Send("FixedUpdate");
		Send("Update");
		Send("OnGUI");
		// The frame counter is pre-incremented, so the first frame prints 1.
		return ++frame + " x=" + player.transform.position.x + " Vertical=" + GameGUI.Vertical + " " + string.Join(" ", GUI.drawn);
	}

	static void Main(string[] args)
	{
		if (args.Length == 2)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		var scene = new Scene();
		string line;
		// Quit is checked before each read, so the frame that called Application.Quit is still
		// printed and then the loop stops.
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(scene.Frame(line));
	}
}
