using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the scene anew and plays it from typed lines, as a player types them.
public abstract class SceneTest
{
    protected readonly Scene scene = new Scene();

    protected SceneTest() => Engine.Frame();

    protected void Play(params string[] lines)
    {
        foreach (string line in lines) Assert.True(scene.Run(line));
    }

    // What the screen shows for a text or image, or null when it is not shown.
    protected static string Shown(string name) =>
        Engine.Screen().Where(line => line.StartsWith(name + ": ")).Select(line => line.Substring(name.Length + 2)).FirstOrDefault();

    protected static bool Visible(string line) => Engine.Screen().Contains(line);
}
