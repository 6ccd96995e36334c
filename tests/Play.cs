// Runs the host's scenes on the stand-in, as the example program does, from a fresh start.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// The scripts' statics as at load, taken before any scene runs.
	static readonly (FieldInfo field, object value)[] loaded = typeof(Stat).Assembly.GetTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly)
		.Select(field => (field, Copy(field.GetValue(null)))).ToArray();

	static object Copy(object value) { return value is Array array ? array.Clone() : value; }

	// A new launch: the scripts' statics as at load, an empty scene, the given saved preferences.
	public static void Load(string scene, params string[] prefs)
	{
		Host.Clear();
		foreach (var (field, value) in loaded) field.SetValue(null, Copy(value));
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs);
		Host.UsePrefs(file);
		UnityEngine.Random.InitState(1);
		Assert.True(Scenes.Build(scene));
		Host.Run(0.5f);
	}

	public static T Script<T>() where T : MonoBehaviour
	{
		return Host.scripts.OfType<T>().FirstOrDefault(script => script.gameObject.activeInHierarchy);
	}

	public static bool Drew(string text) { return Host.drawn.Any(line => line.Contains(text)); }
	public static bool On(string text) { return Host.Show().Contains(text); }

	// The text of the label drawn at that point.
	public static string Label(string at)
	{
		string line = Host.drawn.FirstOrDefault(l => l.StartsWith("label") && l.Contains("at (" + at + ","));
		return line?.Split('"')[1];
	}

	public static void Until(Func<bool> condition, float seconds = 60)
	{
		for (int frame = 0; !condition(); frame++)
		{
			Assert.True(frame < seconds * 60, "timed out");
			Host.Frame();
		}
	}

	// Race: GO, and the throttle held.
	public const float GoX = 966, GoY = 542;
	public static void Go(params string[] prefs)
	{
		Load("race", prefs);
		Host.Click(GoX, GoY);
		Host.Press("mouse1");
	}

	// Through the intro and the lights, the launch at green.
	public static PlayerBike Launch(params string[] prefs)
	{
		Go(prefs);
		Until(() => PlayerBike.SimaforCouter == 3);
		Shift();
		return GameObject.FindWithTag("Player").GetComponent<PlayerBike>();
	}

	// Throttle released, the clutch pressed for a frame, the throttle held again.
	public static void Shift()
	{
		Host.Release("mouse1");
		Host.Frame();
		Host.Press("mouse0");
		Host.Frame();
		Host.Release("mouse0");
		Host.Press("mouse1");
		Host.Frame();
	}

	// The HUD's gear and speed.
	public static string Gear() { return Label("985.75, 79.5"); }
	public static int Speed() { return int.Parse(Label("882.25, 52.5")); }

	// Up through the gears, each at its top speed.
	public static void Ride()
	{
		foreach (int top in new[] { 60, 100, 130 })
		{
			Until(() => Speed() >= top);
			Shift();
		}
	}

	// A whole race, up to the results.
	public static void Race(params string[] prefs)
	{
		Launch(prefs);
		Ride();
		Until(() => PlayerBike.finishFlag == 1);
		Host.Frame();
	}
}
