using System;
using System.IO;
using UnityEngine;
using Xunit;

// The start, the services and PlayerPrefs are static, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as Unity would, on fresh contexts and empty PlayerPrefs, and keeps what its loggers print.
/// </summary>
public abstract class GameTest : IDisposable
{
    private readonly TextWriter _console = Console.Out;
    private readonly StringWriter _output = new StringWriter();

    protected GameController Controller;

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Contexts.sharedInstance = new Contexts();
        Console.SetOut(_output);
    }

    protected Contexts Contexts => Contexts.sharedInstance;
    protected string Output => _output.ToString();

    protected void Start(bool continueWithGdprConsent = false)
    {
        Controller = new GameObject("Game").AddComponent<GameController>();
        Controller.continueWithGdprConsent = continueWithGdprConsent;
        Controller.Start();
    }

    public void Dispose()
    {
        Console.SetOut(_console);
    }
}
