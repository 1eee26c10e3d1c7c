using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh program and drives it with the host's commands.</summary>
public abstract class SceneTest
{
	protected SceneTest() { Host.Reset(); }

	/// <summary>Runs host command lines; returns what they printed besides the engine's own lines.</summary>
	protected static string Run(params string[] lines)
	{
		var writer = new StringWriter();
		Commands.Run(new StringReader(string.Join("\n", lines)), writer);
		return writer.ToString();
	}

	protected static GameObject Obj(string path) => Host.Find(path);
	protected static T Get<T>(string path) where T : Component => Host.Find(path).GetComponent<T>();
	protected static bool Printed(string line) => Host.Output.Contains(line);
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	protected static string LastLoad => Host.Output.LastOrDefault(l => l.StartsWith("LoadLevel "));
}
