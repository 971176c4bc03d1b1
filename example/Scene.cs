/*
 * Builds the scene the host drives: one GameObject for each MonoBehaviour type in the assembly
 * other than ItemManager and TextColorChanger, then one inactive animal per CSV row, then a value
 * for every public instance field still null. Filling runs only after both the scripts dictionary
 * and the animals array exist, because Fill hands out the animals and looks up scripts. Load calls
 * Engine.Start and returns the same Scene, so construction and loading chain in one expression.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of loading the scene: one GameObject for each scene script, the 40 animals from
/// data/animals.csv, and every public field left unset wired as a saved scene would wire it.
/// </summary>
public class Scene
{
    public readonly Dictionary<Type, MonoBehaviour> scripts = new Dictionary<Type, MonoBehaviour>();
    public readonly ItemManager[] animals;

    public Scene(string csvPath = null)
    {
        Engine.Reset();
        var types = typeof(ItemManager).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)));
        foreach (var type in types.Where(t => t != typeof(ItemManager) && t != typeof(TextColorChanger)))
            scripts[type] = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);

        // Row 0 is the header, and each header name must be a public field of ItemManager;
        // otherwise GetField returns null and SetValue throws.
        string[] rows = File.ReadAllLines(csvPath ?? Path.Combine(AppContext.BaseDirectory, "data", "animals.csv"));
        string[] columns = rows[0].Split(',');
        animals = rows.Skip(1).Select(row =>
        {
            // Values are split on plain commas, so no value can hold a comma, and column 1 names
            // the GameObject.
            string[] values = row.Split(',');
            var gameObject = new GameObject(values[1]);
            // Animals start inactive; SaveLoad and AnimalUnlock activate them later.
            gameObject.SetActive(false);
            var animal = gameObject.AddComponent<ItemManager>();
            for (int c = 0; c < columns.Length; c++)
            {
                FieldInfo field = typeof(ItemManager).GetField(columns[c]);
                field.SetValue(animal, Convert.ChangeType(values[c], field.FieldType, CultureInfo.InvariantCulture));
            }
            animal.countDisplay = Placeholder<UnityEngine.UI.Text>(values[1] + ".countDisplay");
            // The color changer gets the same Text as countDisplay, so both work on one label.
            gameObject.AddComponent<TextColorChanger>().countText = animal.countDisplay;
            return animal;
        }).ToArray();

        // Fields that are already set, from the CSV or from initializers, are left alone.
        foreach (var behaviour in scripts.Values.Concat(animals.SelectMany(a => new MonoBehaviour[] { a, a.GetComponent<TextColorChanger>() })))
            foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(behaviour) == null)
                    field.SetValue(behaviour, Fill(field.FieldType, behaviour, behaviour.name + "." + field.Name));
    }

    public T Get<T>() where T : MonoBehaviour => (T)scripts[typeof(T)];

    /// <summary>Starts the engine stand-in: Awake, then Start.</summary>
    public Scene Load()
    {
        Engine.Start();
        return this;
    }

    object Fill(Type type, MonoBehaviour owner, string name)
    {
        // Every ItemManager[] field receives the one shared animals array.
        if (type == typeof(ItemManager[])) return animals;
        if (owner is ItemManager || owner is TextColorChanger)
        {
            // Per-animal scripts get the sibling on their own GameObject, never another animal's.
            if (type == typeof(ItemManager)) return owner.GetComponent<ItemManager>();
            if (type == typeof(TextColorChanger)) return owner.GetComponent<TextColorChanger>();
        }
        // Other script types resolve to their single instance in scripts, or null if there is
        // none.
        if (type.IsSubclassOf(typeof(MonoBehaviour))) return scripts.GetValueOrDefault(type);
        if (typeof(UnityEngine.Object).IsAssignableFrom(type)) return Placeholder(type, name);
        if (!type.IsArray || type.GetArrayRank() != 1) return null;
        Type element = type.GetElementType();
        // Arrays get 200 slots whatever their use; elements of Unity object types each get an
        // object named like "Challenge.badgeText[3]", and other element types stay at their
        // default.
        var array = Array.CreateInstance(element, 200);
        if (typeof(UnityEngine.Object).IsAssignableFrom(element))
            for (int k = 0; k < array.Length; k++) array.SetValue(Placeholder(element, name + "[" + k + "]"), k);
        return array;
    }

    static T Placeholder<T>(string name) where T : UnityEngine.Object => (T)Placeholder(typeof(T), name);

    static UnityEngine.Object Placeholder(Type type, string name)
    {
        // Components need a GameObject to live on, while other Unity objects such as sprites are
        // created directly and named.
        if (type == typeof(GameObject)) return new GameObject(name);
        if (type.IsSubclassOf(typeof(Component))) return new GameObject(name).AddComponent(type);
        var blank = (UnityEngine.Object)Activator.CreateInstance(type);
        blank.name = name;
        return blank;
    }
}
