using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example's scenes and commands, from a fresh start.</summary>
static class Game
{
	/// <summary>The commands to reach the Menu1al9 scene in the given language (1 to 4).</summary>
	public static string ToMenu(int language)
	{
		return "wait 11\nclick " + new[] { "", "Espanol", "English", "Francais", "Deutsch" }[language] + "\nwait 1\n";
	}

	/// <summary>Runs the commands from scene 0 and returns what was printed.</summary>
	public static string Play(string commands)
	{
		return Play(new StringReader(commands));
	}

	/// <summary>Runs commands that are made as they are read, so that they can use what the game shows by then.</summary>
	public static string Play(IEnumerable<string> commands)
	{
		return Play(new Lines { lines = commands.SelectMany(chunk => chunk.Split('\n')).GetEnumerator() });
	}

	static string Play(TextReader commands)
	{
		IntroControl.done = false;
		MusicaMaestro.instance = null;
		LanguageControl.languageChosen = 1;
		var output = new StringWriter();
		Program.Run(commands, output);
		return output.ToString();
	}

	class Lines : TextReader
	{
		public IEnumerator<string> lines;
		public override string ReadLine() { return lines.MoveNext() ? lines.Current : null; }
	}

	/// <summary>The times at which a line with that text was printed.</summary>
	public static float[] Times(string output, string text)
	{
		return output.Split('\n').Select(line => line.TrimEnd().Split(' ', 2))
			.Where(parts => parts.Length == 2 && parts[1] == text)
			.Select(parts => float.Parse(parts[0], CultureInfo.InvariantCulture)).ToArray();
	}

	/// <summary>The screens that each look printed, in order.</summary>
	public static string[] Looks(string output)
	{
		return output.Split("screen ").Skip(1).ToArray();
	}

	/// <summary>The line of a look about the named object, or null when it is not shown.</summary>
	public static string Shown(string look, string name)
	{
		return look.Split('\n').FirstOrDefault(line => line.StartsWith(name + " at "));
	}
}
