using UnityEngine;
using Xunit;

// The engine stand-in is one for the whole program, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and an empty saved game.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Clear();
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 1e-3f, "expected " + expected + ", was " + actual);
	}
}
