using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A new game for each test: the game's statics back at their start values, the scene built by the
/// example's scene builder and loaded, the engine's log captured.
/// </summary>
public class Game
{
    static readonly Dictionary<FieldInfo, object> initial = typeof(ItemManager).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
        .Where(f => !f.IsLiteral && !f.IsInitOnly && f.DeclaringType == f.ReflectedType)
        .ToDictionary(f => f, f => f.GetValue(null));
    public readonly Scene scene;
    readonly StringWriter log = new StringWriter();

    public Game(int seed = 1)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        foreach (var field in initial) field.Key.SetValue(null, field.Value);
        UnityEngine.Random.InitState(seed);
        Console.SetOut(log);
        scene = new Scene().Load();
    }

    public T Get<T>() where T : MonoBehaviour => scene.Get<T>();
    public ItemManager Animal(int k) => scene.animals[k];
    public string Log => log.ToString();
    public void Wait(float seconds) => Engine.Advance(seconds);
}
