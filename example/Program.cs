using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads the splash scene, then reads commands, one a line, until the
/// input ends: wait S, press Type.Method, type Name text, show.
/// </summary>
static class Program
{
	static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(Scenes.Splash);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}
	}

	static void Run(string[] words)
	{
		string command = words.Length > 0 ? words[0] : "";
		if (command == "wait" && words.Length > 1)
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		else if (command == "press" && words.Length > 1)
			Press(words[1]);
		else if (command == "type" && words.Length > 1)
			TypeText(words[1], words.Length > 2 ? words[2] : "");
		else if (command == "show")
			Show();
		else if (command != "")
			Console.WriteLine("Commands: wait S | press Type.Method | type Name text | show");
	}

	/// <summary>
	/// Calls a public method on the first active component of that type, as a button's click does.
	/// </summary>
	static void Press(string target)
	{
		int dot = target.LastIndexOf('.');
		string type = target.Substring(0, Math.Max(dot, 0)), method = target.Substring(dot + 1);
		Component component = Active().SelectMany(g => g.Key.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == type);
		MethodInfo call = component == null ? null : component.GetType().GetMethod(method, Type.EmptyTypes);
		if (call == null)
			Console.WriteLine("Nothing active answers " + target);
		else
			call.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	/// <summary>
	/// Sets the label of the named active object, as NGUI's input field does.
	/// </summary>
	static void TypeText(string name, string text)
	{
		GameObject g = GameObject.Find(name);
		UILabel label = g == null ? null : g.GetComponent<UILabel>();
		if (label == null)
			Console.WriteLine("No active label named " + name);
		else
			label.text = text;
	}

	static void Show()
	{
		foreach (KeyValuePair<GameObject, int> entry in Active())
		{
			GameObject g = entry.Key;
			UILabel label = g.GetComponent<UILabel>();
			UISprite sprite = g.GetComponent<UISprite>();
			Console.WriteLine(new string(' ', 2 * entry.Value) + g.name
				+ (label == null ? "" : " \"" + label.text + "\"")
				+ (sprite == null ? "" : " [" + sprite.spriteName + " " + sprite.fillAmount.ToString(CultureInfo.InvariantCulture) + "]"));
		}
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.Entries)
			Console.WriteLine(pref.Key + " = " + pref.Value);
	}

	/// <summary>
	/// The active objects in hierarchy order, with their depth.
	/// </summary>
	static IEnumerable<KeyValuePair<GameObject, int>> Active()
	{
		Stack<KeyValuePair<Transform, int>> open = new Stack<KeyValuePair<Transform, int>>(Engine.Roots.Reverse().Select(t => new KeyValuePair<Transform, int>(t, 0)));
		while (open.Count > 0)
		{
			KeyValuePair<Transform, int> next = open.Pop();
			if (!next.Key.gameObject.activeSelf)
				continue;
			yield return new KeyValuePair<GameObject, int>(next.Key.gameObject, next.Value);
			for (int i = next.Key.childCount - 1; i >= 0; i--)
				open.Push(new KeyValuePair<Transform, int>(next.Key.GetChild(i), next.Value + 1));
		}
	}
}
