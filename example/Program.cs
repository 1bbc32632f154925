// Example: does the engine's part for a scene of the scripts, as Unity does when it loads one.
using System;
using System.Collections;
using System.Reflection;
using SelviNia.AddressableUtilities;
using SelviNia.Utilities;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        var first = new MeshRenderer { sharedMaterials = new[] { new Material(), new Material() } };
        var second = new MeshRenderer();
        // The third entry has no renderer, so the run also covers a settings entry whose renderer
        // is null.
        var changer = MakeColorChanger((first, "_Color", new Color(1, 0, 0, 1)), (second, "_Color", new Color(0, 0, 1, 1)), (null, "_Color", new Color(0, 1, 0, 1)));
        changer.onColorChanged += () => Console.WriteLine("Colours changed");
        // The handler is attached before Run, so any event raised during Awake or Start is
        // printed.
        Run(changer);
        Console.WriteLine($"First renderer: {string.Join(", ", first.colors)}");
        Console.WriteLine($"Second renderer: {string.Join(", ", second.colors)}");
        Console.WriteLine($"Comments: {new CommentaryPreset(new[] { new Comment(), new Comment() }).Comments.Length}");
        Run(new OnStartLoadScene());
    }

    /// <summary>
    /// Fills the private meshColorSettings list through reflection because MeshColorSettings is a
    /// non-public nested type. Each tuple becomes one instance, added in the order given. The list
    /// must already exist once the constructor returns, or the Add call throws.
    /// </summary>
    public static ColorChanger MakeColorChanger(params (MeshRenderer meshRenderer, string shaderColorName, Color color)[] entries)
    {
        var changer = new ColorChanger();
        var settingsType = typeof(ColorChanger).GetNestedType("MeshColorSettings", BindingFlags.NonPublic);
        var list = (IList)typeof(ColorChanger).GetField("meshColorSettings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(changer);
        foreach (var entry in entries)
        {
            object settings = Activator.CreateInstance(settingsType);
            // These names must match public fields of the nested type. Otherwise GetField returns
            // null and SetValue throws.
            settingsType.GetField("meshRenderer").SetValue(settings, entry.meshRenderer);
            settingsType.GetField("shaderColorName").SetValue(settings, entry.shaderColorName);
            settingsType.GetField("color").SetValue(settings, entry.color);
            list.Add(settings);
        }
        return changer;
    }

    /// <summary>
    /// Imitates Unity's first calls on a script, Awake and then Start. Only non-public instance
    /// methods are looked up, and a method that is not found is skipped.
    /// </summary>
    public static void Run(MonoBehaviour script)
    {
        foreach (var name in new[] { "Awake", "Start" })
        {
            script.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null);
        }
    }
}
