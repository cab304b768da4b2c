using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty PlayerPrefs file in the temporary folder, a fresh engine with the
/// example's scenes, and a network; what the game prints is kept in Out.
/// </summary>
public abstract class Game : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Game()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Engine.Reset();
		Application.reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Advertisement.nextResult = ShowResult.Finished;
		OBMENOReadXML.startbutton = null;
		ChangeMatScript.currentsnake = 0;
		Scenes.Register();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected string Out { get { return output.ToString(); } }

	protected static Uiscripting Ui { get { return Uiscripting.uiscript_ref; } }

	/// <summary>
	/// Loads the main menu as a return to it (Load 1), which opens on the menu at once, and runs
	/// its first frame.
	/// </summary>
	protected static void Menu()
	{
		PlayerPrefs.SetInt("Load", 1);
		Application.LoadLevel(Scenes.MainMenu);
		Engine.Frame();
	}

	/// <summary>
	/// The first object of that name, active or not.
	/// </summary>
	protected static GameObject Obj(string name)
	{
		return Engine.Roots.SelectMany(Tree).FirstOrDefault(g => g.name == name);
	}

	static System.Collections.Generic.IEnumerable<GameObject> Tree(Transform t)
	{
		return new[] { t.gameObject }.Concat(Enumerable.Range(0, t.childCount).SelectMany(i => Tree(t.GetChild(i))));
	}

	protected static T Get<T>(string name) where T : class
	{
		return Obj(name).GetComponent<T>();
	}

	protected static bool On(string name)
	{
		return Obj(name).activeInHierarchy;
	}

	protected static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
