// The engine's part, as a console program: it loads a scene from the scene list (Scenes.cs), runs
// the frames, and turns each typed line into the input and physics events that the engine delivers.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// A failed start ends the program; a failing command only prints its message, and reading goes
	/// on until end of input.
	/// </summary>
	public static void Main (string[] args)
	{
		try { Start(args.Length > 0 ? args[0] : "MainMenu"); }
		catch (Exception e) { Console.WriteLine("! " + e.Message); return; }
		Console.WriteLine("ready: one command a line (the README lists them); end of input quits");
		string line;
		while ((line = Console.ReadLine()) != null)
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("! " + e.Message); }
	}

	/// <summary>A new run of the game on the scene: MainMenu, game, credits or moregames.</summary>
	public static void Start (string scene)
	{
		Engine.Reset();
		Scenes.Register();
		// LoadLevel only sets Engine.pending; the frame below builds the scene and calls Awake,
		// then Start.
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	public static void Run (string line)
	{
		string[] w = line.Trim().Split(' ');
		string rest = string.Join(" ", w.Skip(1));
		// lead drops the command and the last two words: "drag touchpad 3 -1" gives "touchpad".
		string lead = string.Join(" ", w.Skip(1).Take(w.Length - 3));
		switch (w[0])
		{
		case "":
			break;
		case "wait":
			// Seconds become frames at 60 a second: "wait 0.5" runs 30.
			for (int i = 0; i < Math.Round(Number(w[1]) * 60); i++) Engine.Frame();
			break;
		case "click":
			GameObject clicked = Find(rest);
			foreach (string message in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseExit" })
			{
				if (clicked) Engine.Send(clicked, message);
				Engine.Frame();
			}
			break;
		case "touch":
			Touch(rest, TouchPhase.Began);
			Touch(rest, TouchPhase.Ended);
			break;
		case "drag":
			// The axes are set first so that the Moved touch and the mouse motion share one frame,
			// which then clears both.
			Axes(w[w.Length - 2], w[w.Length - 1]);
			Touch(lead, TouchPhase.Moved);
			break;
		case "mouse":
			Axes(w[1], w[2]);
			Engine.Frame();
			break;
		case "key":
			// The key is held for one frame, then released so GetKeyUp is true for the next; Frame
			// clears released but not held, so held needs the Remove.
			KeyCode key = Enum.Parse<KeyCode>(rest);
			Input.held.Add(key);
			Engine.Frame();
			Input.held.Remove(key);
			Input.released.Add(key);
			Engine.Frame();
			break;
		case "gui":
			// GUI clicks count pixels from the top left, unlike the GUITexture insets that touches
			// aim at.
			GUI.click = new Vector2(Number(w[1]), Number(w[2]));
			Engine.Frame();
			break;
		case "pocket":
			// This acts as if the ball fell into a pocket; only the game scene builds abyss.
			Engine.Send(Find(rest), "OnTriggerEnter", Find("abyss").collider);
			Engine.Frame();
			break;
		case "hit":
			GameObject ball = Find(w[1]);
			// The velocity is set before the message so that a handler reading it sees the shot.
			ball.rigidbody.velocity = new Vector3(Number(w[3]), Number(w[4]), Number(w[5]));
			Engine.Send(ball, "OnCollisionEnter", new Collision { gameObject = Find(w[2]) });
			Engine.Frame();
			break;
		case "platform":
			Application.platform = Enum.Parse<RuntimePlatform>(rest);
			break;
		case "screen":
			Screen.width = (int)Number(w[1]);
			Screen.height = (int)Number(w[2]);
			break;
		case "send":
			// The words between the command and the last word name the object; the last word is
			// the method.
			Find(string.Join(" ", w.Skip(1).Take(w.Length - 2))).SendMessage(w[w.Length - 1]);
			Engine.Frame();
			break;
		case "show":
			Show(rest);
			break;
		default:
			throw new ArgumentException("unknown command " + w[0] + " (the README lists them)");
		}
		// A load requested in the command's last frame only sets pending, so one more frame
		// performs it.
		if (Engine.pending != null) Engine.Frame();
	}

	/// <summary>
	/// With the invariant culture, "0.5" parses the same in any locale.
	/// </summary>
	static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Find (string name)
	{
		GameObject found = GameObject.Find(name);
		if (!found) throw new ArgumentException("nothing named " + name + " is shown in the scene");
		return found;
	}

	static void Axes (string dx, string dy)
	{
		Input.axes["Mouse X"] = Number(dx);
		Input.axes["Mouse Y"] = Number(dy);
	}

	/// <summary>One frame with a finger at the middle of the object's GUITexture.</summary>
	static void Touch (string name, TouchPhase phase)
	{
		GUITexture pad = (GUITexture)Find(name).GetComponent(typeof(GUITexture));
		if (!pad) throw new ArgumentException(name + " has no GUITexture to touch");
		Rect r = pad.pixelInset;
		// A touch lands at the inset's centre: Rect(100, 60, 90, 50) is touched at (145, 85).
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(r.x + r.width / 2, r.y + r.height / 2) } };
		Engine.Frame();
	}

	static void Show (string name)
	{
		// Unlike Find, this reports hidden objects and takes paths such as "pause dialog/resume".
		GameObject o = Engine.Named(name, true);
		if (o == null) throw new ArgumentException("nothing named " + name + " is in the scene");
		Console.WriteLine(o.name + ": " + (o.active ? "shown" : "hidden") + ", at " + o.transform.position + ", turned " + o.transform.eulerAngles);
		foreach (Component c in o.components)
		{
			if (c is GUITexture) Console.WriteLine("  texture " + ((GUITexture)c).texture.name);
			if (c is AudioSource && ((AudioSource)c).isPlaying) Console.WriteLine("  playing " + ((AudioSource)c).clip.name);
			if (c is Animation && ((Animation)c).IsPlaying(((Animation)c).playing)) Console.WriteLine("  animation " + ((Animation)c).playing);
			if (c is Rigidbody) Console.WriteLine("  velocity " + ((Rigidbody)c).velocity);
			if (c is MonoBehaviour) Console.WriteLine("  " + c.GetType().Name + (((MonoBehaviour)c).enabled ? " on" : " off"));
		}
		// OnGUI refills GUI.drawn each frame, so this lists what the object drew in the last
		// frame.
		foreach (var drawn in GUI.drawn.Where(d => d.Key == o)) Console.WriteLine("  draws " + drawn.Value);
		Console.WriteLine("listener volume " + AudioListener.volume + ", timeScale " + Time.timeScale);
	}
}
