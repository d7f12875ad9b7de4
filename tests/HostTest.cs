using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, as in the engine, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays commands through the example host and reads its screen and the engine log.</summary>
public abstract class HostTest
{
	protected readonly StringWriter log = new StringWriter();

	protected HostTest() => Console.SetError(log);

	protected static string Play(params string[] commands) => commands.Select(Host.Run).ToList().Last();

	protected static string[] Shown(string screen) => (Line(screen, "shown:") ?? throw new Exception("no screen: " + screen)).Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();

	protected static string Line(string screen, string start) => screen.Split(Environment.NewLine).FirstOrDefault(l => l.StartsWith(start));

	protected static void Prefs(params (string key, int value)[] prefs)
	{
		foreach (var (key, value) in prefs)
			PlayerPrefs.SetInt(key, value);
	}
}
