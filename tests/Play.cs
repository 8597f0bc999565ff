using System;
using System.IO;
using UnityEngine;
using Xunit;

// the engine stand-in keeps one scene, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {

	public static void Frames(int count, params KeyCode[] keys) {
		for (int i = 0; i < count; i++) Engine.Frame(Level.step, keys);
	}

	// what the stand-in's screen and log printed while run ran
	public static string Output(Action run) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { run(); } finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static int Minions() { return GameObject.FindGameObjectsWithTag("minion").Length; }
}
