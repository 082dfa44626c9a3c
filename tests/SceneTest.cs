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

    protected static T Find<T>() where T : Component => Object.FindObjectOfType<T>();
}
