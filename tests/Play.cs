/*
 * Gives each test a fresh PlayerPrefs file in the temp folder, deleted on Dispose, and sends all
 * console output to one writer. Start and Run return only the text printed during their own call.
 * Tests run one at a time because the console, the prefs path and the engine's state are shared
 * statics.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the start's commands on a scene of example/'s scene list and reads what it prints.</summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();

	protected Play ()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid());
		Console.SetOut(output);
	}

	public void Dispose () { File.Delete(PlayerPrefs.path); }

	protected string Start (string scene, params string[] lines)
	{
		// Recording the length before the call lets Substring drop everything that earlier calls
		// printed.
		int from = output.GetStringBuilder().Length;
		Host.Start(scene);
		Run(lines);
		return output.ToString().Substring(from);
	}

	protected string Run (params string[] lines)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string line in lines) Host.Run(line);
		return output.ToString().Substring(from);
	}

	protected static GameObject Named (string path) { return Engine.Named(path, true); }

	protected static T Part<T> (string path) where T : Component { return (T)Named(path).GetComponent(typeof(T)); }

	protected static string Texture (string path) { return Part<GUITexture>(path).texture.name; }

	protected static string Drawn (string path) { return string.Join("\n", GUI.drawn.Where(d => d.Key == Named(path)).Select(d => d.Value)); }
}
