using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh run of the example in "Title" and keeps what the engine reports.
public abstract class Play {
	protected readonly List<string> lines = new List<string>();

	protected Play() {
		Host.Output = lines.Add;
		Player.Start();
	}

	protected void Run(params string[] commands) {
		foreach (var command in commands) Player.Run(command);
	}

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected List<string> Sounds() => lines.Where(l => l.StartsWith("PlayOneShot: ")).Select(l => l.Substring(13)).ToList();

	protected void NoErrors() => Assert.DoesNotContain(lines, l => l.StartsWith("Error"));
}
