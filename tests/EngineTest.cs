using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine, with no saved data and no shared SoundManager.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        SoundManager._instance = null;
    }

    /// <summary>
    /// The names of the clips played on the shared sound source since it was last stopped.
    /// </summary>
    protected static string[] Played()
    {
        return SoundManager._instance.soundSource.played.Select(clip => clip.name).ToArray();
    }
}
