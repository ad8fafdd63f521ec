using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Runs the program as the example host does: a launch from the first scene, then host commands.
static class Game
{
	public static StringWriter output;
	static readonly Dictionary<FieldInfo, object> initial = typeof (Controller).Assembly.GetTypes ()
		.SelectMany (type => type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (field => !field.IsLiteral && !field.IsInitOnly).ToDictionary (field => field, field => field.GetValue (null));
	public static readonly string[] garage = { "wait 4", "open Loading", "wait 1.1" };
	public static readonly string[] level = garage.Concat (new[] { "click Canvas_Garage Next", "wait 1.1" }).ToArray ();

	/// <summary>
	/// A first launch on a save holding these "key=value" lines.
	/// </summary>
	public static void Launch (params string[] save)
	{
		string path = Path.GetTempFileName ();
		File.WriteAllLines (path, save);
		Environment.SetEnvironmentVariable ("PLAYERPREFS", path);
		Relaunch ();
	}

	/// <summary>
	/// A new launch on the same save: the game's statics start over as in a new process.
	/// </summary>
	public static void Relaunch ()
	{
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue (null, field.Value);
		output = new StringWriter ();
		Console.SetOut (output);
		Host.Launch ();
	}

	public static void Run (params string[] lines)
	{
		foreach (string line in lines) {
			Host.Do (line);
			Assert.Empty (Engine.errors);
			Assert.DoesNotContain ("cannot:", output.ToString ());
		}
	}

	/// <summary>
	/// From the start through the garage into the level, then these commands.
	/// </summary>
	public static void Play (params string[] then)
	{
		Run (level);
		Run (then);
	}

	public static GameObject Find (string name) { return GameObject.Find (name); }
	public static T Get<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }
	public static string Text (string name) { return Get<UnityEngine.UI.Text> (name).text; }
	public static int Count (string name) { return Engine.objects.Count (g => g.name == name); }
	public static bool Said (string text) { return output.ToString ().Contains (text); }
}
