// The player: it does the engine's player part for the stand-in engine. It builds the scenes in
// code (Scenes.cs), starts scene 0 and turns the commands typed on standard input into pointer,
// key and tilt input; what the game shows and plays comes out as lines on standard output.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Run(Console.In, Console.Out);
	}

	/// <summary>
	/// Sets the engine's writer first, so scene messages and command replies share one stream, and
	/// registers the scenes before Start(0) loads index 0 from that table. Then reads one command
	/// per line until input ends or the game has quit.
	/// </summary>
	public static void Run(TextReader input, TextWriter output)
	{
		Engine.output = output;
		Scenes.Register();
		Engine.Start(0);
		string line;
		while (!Engine.quit && (line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			var arguments = words.Skip(1).ToArray();
			// A click takes two frames: the button goes down, then up. When the object is missing,
			// Find has already reported it, and the chain falls through to the last branch, which
			// stays silent for click.
			if (words[0] == "click" && arguments.Length == 1 && PointAt(output, arguments[0]))
			{
				Press(true);
				Press(false);
			}
			else if (words[0] == "drag" && arguments.Length == 2 && Find(output, arguments[1]) is GameObject target && PointAt(output, arguments[0]))
			{
				// The target is looked up before the source is pointed at, so a missing target
				// leaves the pointer unmoved. The pointer then moves in ten equal frames with the
				// button held: from (100, 300) to (300, 300), frame 5 is at (200, 300).
				var from = Engine.pointer;
				var to = Camera.main.WorldToScreenPoint(target.transform.position);
				Press(true);
				for (int i = 1; i <= 10; i++)
				{
					Engine.pointer = from + (to - from) * (i / 10f);
					Engine.Step();
				}
				Press(false);
			}
			else if (words[0] == "hover" && arguments.Length == 1 && PointAt(output, arguments[0]))
				Engine.Step();
			else if (words[0] == "tilt" && arguments.Length == 2)
				Engine.acceleration = new Vector3(Number(arguments[0]), Number(arguments[1]), 0);
			else if (words[0] == "key" && line.Trim() == "key Escape")
			{
				// The key is down for exactly one frame.
				Engine.keys.Add(KeyCode.Escape);
				Engine.Step();
				Engine.keys.Clear();
			}
			else if (words[0] == "wait" && arguments.Length == 1)
				for (int frames = (int)Math.Round(Number(arguments[0]) / Time.deltaTime); frames > 0 && !Engine.quit; frames--)
					Engine.Step();
			else if (words[0] == "look")
				Look(output);
			else if (!new[] { "click", "drag", "hover" }.Contains(words[0]))
				output.WriteLine("unknown command: " + line.Trim());
		}
	}

	static void Press(bool down)
	{
		Engine.button = down;
		Engine.Step();
	}

	static float Number(string text)
	{
		// Invariant culture, so 0.5 parses the same under any locale; text that is not a number
		// throws FormatException out of Run.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Find(TextWriter output, string name)
	{
		var found = GameObject.Find(name);
		if (found == null) output.WriteLine("no object " + name);
		return found;
	}

	/// <summary>Puts the pointer on the named object's position on the screen.</summary>
	static bool PointAt(TextWriter output, string name)
	{
		var found = Find(output, name);
		// Returns whether the object exists; when it doesn't, the pointer stays where it was and
		// the command is dropped.
		if (found != null) Engine.pointer = Camera.main.WorldToScreenPoint(found.transform.position);
		return found != null;
	}

	static void Look(TextWriter output)
	{
		var camera = Camera.main;
		// Prints the screen, the camera rect when a main camera exists, each texture alpha drawn
		// in the last frame, then the active objects in creation order.
		output.WriteLine(FormattableString.Invariant($"screen {Screen.width}x{Screen.height} {Screen.orientation}"));
		if (camera) output.WriteLine(FormattableString.Invariant($"camera rect {camera.rect.x:0.###} {camera.rect.y:0.###} {camera.rect.width:0.###} {camera.rect.height:0.###}"));
		foreach (var alpha in Engine.drawn) output.WriteLine(FormattableString.Invariant($"texture alpha {alpha:0.##}"));
		foreach (var obj in Engine.objects.Where(o => o.activeInHierarchy))
			output.WriteLine($"{obj.name} at {obj.transform.position} scale {obj.transform.localScale}"
				+ (obj.renderer ? " colour " + obj.renderer.sharedMaterial.color : ""));
	}
}
