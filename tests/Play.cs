using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene in the example's engine, sends it the example's commands and reads what the
/// scripts set and printed.
/// </summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    protected Engine engine;

    protected Play()
    {
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected string Output => output.ToString();

    protected void Start(int buildIndex, params string[] commands)
    {
        engine = new Engine(buildIndex);
        Do(commands);
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            engine.Do(command);
        }
    }

    protected static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static BarScript Bar => Get<BarScript>("Energybar");

    // Does each chore and lets its animation end, as the animation's event would.
    protected void Chores(params string[] tags)
    {
        foreach (string tag in tags)
        {
            Do("click " + tag, "event " + tag + " AnimationEnd");
        }
    }

    // Goes to bed, waits for the end-of-day box, continues and waits for the next morning.
    protected void Sleep()
    {
        Do("click Bed", "wait 250", "click Continue", "wait 130");
    }
}
