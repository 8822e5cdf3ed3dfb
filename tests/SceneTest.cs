using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scene;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, built with the example's pieces, and reads the engine's console.
public abstract class SceneTest
{
    protected readonly StringWriter console = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        Console.SetOut(console);
    }

    // A body on a layer, with a box collider and the health that bullets take off.
    protected static HealthController Target(float x, float y, int layer)
    {
        GameObject target = Make("Zombie", x, y);
        target.layer = layer;
        target.AddComponent<BoxCollider2D>();
        return target.AddComponent<HealthController>();
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / 0.02f); i++) Engine.Step();
    }
}
