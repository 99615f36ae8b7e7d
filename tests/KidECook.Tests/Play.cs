using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using KidECookHost;
using Xunit;

// The game's static state is shared by the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KidECook.Tests
{
	/// <summary>A fresh run of the program through the host's loop, with saved values of its own.</summary>
	public class Play
	{
		public readonly string DataDir = Path.Combine(Path.GetTempPath(), "kidecook-tests", Guid.NewGuid().ToString("N"));
		public Game Game;

		public Play(string scene)
		{
			Game = new Game(DataDir);
			Load(scene);
		}

		public List<string> Load(string scene) { return Game.Load(scene); }
		public List<string> Do(string command) { return Game.Do(command); }

		/// <summary>Runs the program again on the same saved values, as at the next start.</summary>
		public Play Restart(string scene)
		{
			Game = new Game(DataDir);
			Load(scene);
			return this;
		}

		public static void Has(IEnumerable<string> lines, string line)
		{
			Assert.True(lines.Contains(line), "missing \"" + line + "\" in:\n" + string.Join("\n", lines));
		}

		public static void Lacks(IEnumerable<string> lines, string prefix)
		{
			Assert.False(lines.Any(l => l.StartsWith(prefix)), "unexpected \"" + prefix + "\" in:\n" + string.Join("\n", lines));
		}
	}
}
