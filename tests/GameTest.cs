using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine and the scripts' statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new run: a reset engine, the scripts' statics as they were at load, and a
// log that the test can read.
public abstract class GameTest
{
	static readonly List<(FieldInfo field, object value)> initialStatics = typeof(SplashScreen).Assembly.GetTypes()
		.Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null)))
		.ToList();

	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		foreach (var (field, value) in initialStatics) field.SetValue(null, value);
		Engine.Reset();
		Engine.Out = log;
	}

	protected string[] Lines(string line)
	{
		return log.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l == line).ToArray();
	}

	protected static bool Drawn(string text)
	{
		return Engine.Draws.Any(d => d.Contains(text));
	}

	protected static T Find<T>() where T : Component
	{
		return (T)Object.FindObjectsOfType(typeof(T)).First();
	}
}
