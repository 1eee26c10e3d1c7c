using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh program and drives it with the host's commands.</summary>
public abstract class SceneTest
{
	/// <summary>The shared sound player, with its music and effects sources.</summary>
	protected const string Sound = "new Sound SoundController AudioSource AudioSource";

	protected SceneTest() { Host.Reset(); }

	protected static void Restart() => Host.Reset();

	/// <summary>Runs host command lines; returns what the commands themselves printed (show, prefs, errors).</summary>
	protected static string Run(params string[] lines)
	{
		var writer = new StringWriter();
		Commands.Run(new StringReader(string.Join("\n", lines)), writer);
		return writer.ToString();
	}

	protected static GameObject Obj(string path) => Host.Find(path);
	protected static bool Active(string path) => Host.Find(path).activeSelf;
	protected static T Get<T>(string path) where T : Component => Host.Find(path).GetComponent<T>();
	protected static bool Printed(string line) => Host.Output.Contains(line);
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static void Near(Vector3 expected, Vector3 actual) =>
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", got " + actual);
	protected static string LastLine => Host.Output.LastOrDefault();
	protected static string LastLoad => Host.Output.LastOrDefault(l => l.StartsWith("LoadLevel "));
}
