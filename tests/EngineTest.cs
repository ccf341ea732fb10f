using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test on an empty scene and fresh PlayerPrefs, and keeps what the run prints.
/// </summary>
public abstract class EngineTest : IDisposable
{
    protected const float FrameTime = Program.FrameTime;
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected EngineTest()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        MenuManager.Next = false;
        MenuManager.Sceneselected = null;
        EngineHost.SceneBuilder = Scenes.Build;
        Console.SetOut(output);
    }

    /// <summary>
    /// What the scripts and the stand-ins have printed so far.
    /// </summary>
    protected string Printed
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// Loads a scene with the example's scene code and runs its first frame.
    /// </summary>
    protected static void Load(string scene)
    {
        EngineHost.LoadScene(scene);
        Frames(1);
    }

    protected static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineHost.Frame(FrameTime);
        }
    }

    protected static void Wait(float seconds)
    {
        Frames((int)Math.Ceiling(seconds / FrameTime - 0.001f));
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
