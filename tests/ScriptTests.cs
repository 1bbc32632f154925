/*
 * xUnit tests that drive the scripts through the example's helpers. MakeColorChanger builds the
 * changer, and Run calls Awake and Start. Console output is captured to find the scene name the
 * stub loader prints.
 */
using System;
using System.IO;
using SelviNia.AddressableUtilities;
using SelviNia.Utilities;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void ColorChangerColoursEachRendererOnce()
    {
        var red = new Color(1, 0, 0, 1);
        var blue = new Color(0, 0, 1, 1);
        var first = new MeshRenderer { sharedMaterials = new[] { new Material(), new Material() } };
        var second = new MeshRenderer();
        var changer = Program.MakeColorChanger((first, "_Color", red), (second, "_Color", blue), (null, "_Color", new Color(0, 1, 0, 1)));
        int fired = 0;
        changer.onColorChanged += () => fired++;
        Program.Run(changer);
        // Colorize is called again after Run, yet the test expects the event to have fired only
        // once.
        changer.Colorize();
        Assert.Equal(red, first.colors["_Color"]);
        Assert.Equal(blue, second.colors["_Color"]);
        Assert.Equal(1, fired);
    }

    [Fact]
    public void OnStartLoadSceneLoadsGameScene()
    {
        var output = new StringWriter();
        // Redirecting the console captures the stub loader's "Loaded scene" line.
        Console.SetOut(output);
        Program.Run(new OnStartLoadScene());
        Assert.Contains("GameScene", output.ToString());
    }

    [Fact]
    public void CommentaryPresetSerializesItsComments()
    {
        var comments = new Comment[1];
        // Checks that the field keeps the very array passed in, not a copy.
        Assert.Same(comments, new CommentaryPreset(comments).comments);
    }
}
