/*
 * Reads scene commands one per line, drops any text from a #, and splits the rest into words,
 * keeping a double-quoted word whole. It then picks a host call by the first word. Run numbers the
 * lines and turns argument, format, index and overflow errors into one output line each, so such a
 * line is reported and reading goes on. Any other exception is not caught and ends the run.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Hosting;

/// <summary>Reads the host's scene commands, one a line, and carries them out through the stand-in's host API.</summary>
public static class Commands
{
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		// The number counts from 1 and also goes up on blank and comment lines, so a reported
		// number matches the line in the file.
		for (int number = 1; (line = input.ReadLine()) != null; number++)
		{
			try { Execute(line, output); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
			{
				// A missing word makes w[n] throw IndexOutOfRangeException, which is reported here
				// like a bad value: "active Cube" has no w[2].
				output.WriteLine("line " + number + ": " + e.Message + ": " + line.Trim());
			}
		}
	}

	static GameObject Object(string path) => Host.Find(path) ?? throw new ArgumentException("no object " + path);

	// A name with spaces is written in double quotes: new "Cube (2)".
	static readonly Regex Word = new Regex("\"[^\"]*\"|\\S+");

	/// <summary>The text from word WORDS on; a value that is one quoted word loses its quotes.</summary>
	static string Rest(string text, int words)
	{
		Match[] w = Word.Matches(text).ToArray();
		if (w.Length <= words) throw new ArgumentException("missing value");
		// Example: for "set Name \"Big Cube\"" with words 2 there are three matches, so the result
		// is Big Cube without quotes. For "set Name a b" the raw tail "a b" is returned, with its
		// quotes and spacing kept.
		return w.Length == words + 1 ? w[words].Value.Trim('"') : text.Substring(w[words].Index);
	}

	/// <summary>
	/// The invariant culture makes "1.5" parse the same whatever the machine's locale.
	/// </summary>
	static float Number(string text) => float.Parse(text, Inv);

	public static void Execute(string line, TextWriter output)
	{
		// Everything from the first # is dropped, even a # inside quotes.
		int hash = line.IndexOf('#');
		string text = (hash >= 0 ? line.Substring(0, hash) : line).Trim();
		if (text.Length == 0) return;
		// Quotes are stripped from every word here, while Rest keeps them inside a tail of several
		// words.
		string[] w = Word.Matches(text).Select(m => m.Value.Trim('"')).ToArray();
		switch (w[0])
		{
			case "scene": Host.Scene = w[1]; break;
			case "set": Host.SetPref(w[1], Rest(text, 2)); break;
			// w[1..][1..] is w from index 2 on, so these are the words after the name.
			case "new": Host.Create(w[1], w[1..][1..]); break;
			case "field": Host.SetField(w[1], Rest(text, 2)); break;
			case "active": Object(w[1]).SetActive(bool.Parse(w[2])); break;
			case "tag": Object(w[1]).tag = w[2]; break;
			case "click": Host.Click(Object(w[1]), w[2], w.Length > 3 ? Rest(text, 3) : null); break;
			// The optional sixth word is parsed as an int; when it is absent, -1 is passed.
			case "pointer": Host.Pointer(Object(w[1]), Kind(w[2], "down", "up", "drag", "enter"), Number(w[3]), Number(w[4]), w.Length > 5 ? int.Parse(w[5], Inv) : -1); break;
			case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1])); break;
			case "mouse": Host.Mouse(Kind(w[1], "down", "held", "up"), Number(w[2]), Number(w[3]), w.Length > 4 ? Object(w[4]) : null); break;
			case "touch": Host.Touch(int.Parse(w[1], Inv), Number(w[2]), Number(w[3]), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[4], true)); break;
			case "enter": case "stay": case "exit": Host.Trigger(w[0], Object(w[1]), Object(w[2])); break;
			case "collide": Host.Collide(Object(w[1]), Object(w[2])); break;
			case "wait": Host.Wait(Number(w[1])); break;
			case "show": output.WriteLine(Host.Show(Object(w[1]))); break;
			case "prefs": output.WriteLine(Host.Prefs()); break;
			default: throw new ArgumentException("unknown command " + w[0]);
		}
	}

	/// <summary>
	/// Returns the word itself when it is one of kinds. Otherwise it throws, listing the choices,
	/// such as "expected down|held|up" for mouse.
	/// </summary>
	static string Kind(string word, params string[] kinds) =>
		Array.IndexOf(kinds, word) >= 0 ? word : throw new ArgumentException("expected " + string.Join("|", kinds));
}
