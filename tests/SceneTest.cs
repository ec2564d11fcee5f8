/*
 * Gives each test a fresh world. The constructor empties the scene, PlayerPrefs, the level
 * argument, the showroom selections and the released keys, and sets a 0.02 s frame. It also points
 * the console at log, and Dispose points it back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scripts share static state, so each test starts from an empty scene and empty PlayerPrefs,
// and reads what the scripts log.
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter();

	protected SceneTest()
	{
		Application.LoadLevel("test");
		PlayerPrefs.DeleteAll();
		MadLevelManager.MadLevel.arguments = null;
		// Both showroom scripts keep selection as a static field, which would otherwise carry over
		// from the previous test.
		CarSelectionButtons.selection = 0;
		CarSelectionRightButton.selection = 0;
		Input.keysUp.Clear();
		Time.deltaTime = 0.02f;
		Console.SetOut(log);
	}

	public void Dispose() { Console.SetOut(console); }

	protected static T Add<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }

	protected static GameObject At(string name, float x, float z)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	/// <summary>
	/// Sends each message to every component of the object, in the order given.
	/// </summary>
	protected static void Send(Component c, params string[] messages)
	{
		foreach (string m in messages)
			c.gameObject.SendMessage(m);
	}

	protected static GameObject[] Cars()
	{
		return new[] { new GameObject("sahin"), new GameObject("audi"), new GameObject("doblo"), new GameObject("eldorado") };
	}
}
