using System;
using UnityEngine;
using Xunit;

// The scene and ThisGameGlobal are global state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs fixed steps as the example does, pressing the mouse for one step every _clickInterval
/// steps (0: never); _afterStep sees each step's number.
/// </summary>
public static class TestSteps {

	public static void run(int _count, int _clickInterval = 0, Action<int> _afterStep = null) {
		steps(_count, _clickInterval, _afterStep, false);
	}

	/// <summary>
	/// Runs until a level is loaded; returns the step it was loaded on.
	/// </summary>
	public static int runUntilLoaded(int _clickInterval, Action<int> _afterStep = null) {
		int step = steps(20000, _clickInterval, _afterStep, true);
		Assert.NotEmpty(SceneHost.LoadedLevels);
		return step;
	}

	public static GameObject find(string _name) {
		return Module_ThisGame.getGameObjectFromName(_name);
	}

	private static int steps(int _count, int _clickInterval, Action<int> _afterStep, bool _isStoppingAtLoad) {
		int step = 0;
		while (step < _count && !(_isStoppingAtLoad && SceneHost.LoadedLevels.Count > 0)) {
			step++;
			SceneHost.SetMouseButton(_clickInterval > 0 && step % _clickInterval == 0);
			SceneHost.Step();
			if (_afterStep != null) {
				_afterStep(step);
			}
		}
		SceneHost.SetMouseButton(false);
		return step;
	}
}
