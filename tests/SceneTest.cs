using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean engine with the game's scenes registered, as the example has them.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        Scenes.Register();
    }

    /// <summary>Loads the scene and plays its first frame (Awake, Start, Update).</summary>
    protected static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
        Engine.Frame();
    }

    /// <summary>Taps the handler, as a button does; the scene it asks for is loaded at the end of the frame.</summary>
    protected static void AssertLoads(string scene, Action tap)
    {
        tap();
        Engine.Frame();
        Assert.Equal(scene, Application.loadedLevelName);
    }

    protected static T Find<T>() where T : Component => UnityEngine.Object.FindObjectOfType<T>();

    /// <summary>What the game logs while the action runs.</summary>
    protected static string Log(Action action)
    {
        var old = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { action(); }
        finally { Console.SetOut(old); }
        return log.ToString();
    }

    /// <summary>The turn about Y in degrees.</summary>
    protected static double Yaw(Transform t)
    {
        var facing = t.rotation * Vector3.forward;
        return Math.Atan2(facing.x, facing.z) * 180 / Math.PI;
    }

    /// <summary>Asserts that of all only the one at index is active.</summary>
    protected static void ShowsOnly(GameObject[] all, int index)
    {
        for (int i = 0; i < all.Length; i++)
            Assert.Equal(i == index, all[i].activeSelf);
    }
}
