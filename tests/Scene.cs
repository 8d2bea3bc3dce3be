using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static scene state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and plays the engine's part: it adds the scripts, runs
/// frames and delivers contacts and clicks.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        PlayerLoop.Clear();
    }

    protected static T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// A zone's collider, tagged as the scripts expect.
    /// </summary>
    protected static Collider Zone(string tag)
    {
        Collider zone = Add<Collider>(tag);
        zone.gameObject.tag = tag;
        return zone;
    }

    protected static void Frames(int count, float deltaTime = 0.1f)
    {
        for (int i = 0; i < count; i++)
            PlayerLoop.Frame(deltaTime);
    }

    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }
}
