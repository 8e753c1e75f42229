using UnityEngine;
using Xunit;

// The scripts keep static state (counters, PlayerPrefs, the open scene), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh scene opened by the host, and drives it with the host's typed lines.
/// </summary>
public abstract class SceneTest {
    protected StringWriter Output = new StringWriter();

    protected SceneTest (string scene) {
        Console.SetOut(Output);
        Menu.LevelsCounter = 0;
        Run("load " + scene);
    }

    protected static void Run (params string[] lines) {
        foreach (string line in lines)
        {
            Host.Run(line);
        }
    }

    protected static GameObject Find (string name) {
        return Engine.Objects.First(o => o.name == name);
    }

    protected static bool Shown (string name) {
        return Find(name).activeSelf;
    }

    protected static T Script<T> () {
        return Engine.Active<T>().First();
    }

    protected int Count (string text) {
        return Output.ToString().Split(text).Length - 1;
    }
}
