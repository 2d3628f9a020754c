using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as in the engine: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new scene of level 1 at wave 0, built as the example builds it.
/// </summary>
public abstract class SceneTest
{
	protected readonly Scene scene;

	protected SceneTest()
	{
		Application.loadedLevel = 1;
		PlayerPrefs.SetInt("waveis", 0);
		scene = new Scene();
	}

	protected static void Frames(int count, float deltaTime = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame(deltaTime);
	}

	/// <summary>
	/// What the action plays through the AudioSource stand-in, which writes it to standard output.
	/// </summary>
	protected static string Played(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString().Trim();
	}

	protected static bool LookPoint(int point)
	{
		return (bool)typeof(SmoothLookAttt1).GetField("isPoint" + point).GetValue(null);
	}

	protected Animation Archer
	{
		get { return scene.archerPlayer.GetComponent<Animation>(); }
	}

	protected Animation Horse
	{
		get { return scene.horse.GetComponent<Animation>(); }
	}

	protected FireButton Fire
	{
		get { return scene.fireBtn.GetComponent<FireButton>(); }
	}
}
