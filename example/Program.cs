using System;
using UnityEngine;

/// <summary>
/// dotnet run --project example -- and one of the commands in USAGE.
/// Builds the scene, runs fixed steps, presses the mouse for one step every 30 steps (120 in the
/// endings), and prints what the scene shows. It ends 30 steps after a level is loaded, or at a
/// bound.
/// </summary>
public static class Program {

	private const string USAGE = "usage: opening N [skip] | ending N [title] | stage N";
	private const int CLICK_INTERVAL = 30;
	// The endings are read more slowly, so the credits roll shows its last sprite.
	private const int CLICK_INTERVAL_ENDING = 120;
	private const int STEPS_AFTER_LOAD = 30;

	public static int Main(string[] _args) {
		int num;
		if (_args.Length < 2 || !int.TryParse(_args[1], out num)) {
			Console.Error.WriteLine(USAGE);
			return 2;
		}
		switch (_args[0]) {
		case "opening":
			runOpening(num, _args.Length > 2 && _args[2] == "skip");
			return 0;
		case "ending":
			runEnding(num, _args.Length > 2 && _args[2] == "title");
			return 0;
		case "stage":
			runStage(num);
			return 0;
		}
		Console.Error.WriteLine(USAGE);
		return 2;
	}

	private static void runOpening(int _stageNum, bool _isSkip) {
		GameObject sceneEvent = SceneSetup.buildOpening(_stageNum);
		SceneWatch sceneWatch = new SceneWatch(name => false);
		runSteps(sceneWatch, 20000, CLICK_INTERVAL, step => {
			if (_isSkip && step == 300) {
				Console.WriteLine("step 300: skip");
				sceneEvent.GetComponent<EventScene_Control>().setSkip();
			}
		});
		Console.WriteLine("saved opening end: " + PlayerPrefs.GetInt("save0_isAddStage_0StageOpeningEnd"));
	}

	private static void runEnding(int _stageNum, bool _isTitle) {
		SceneSetup.buildEnding(_stageNum);
		SceneWatch sceneWatch = new SceneWatch(name => name == "bg_black" || name.StartsWith("roll"));
		runSteps(sceneWatch, 10000, CLICK_INTERVAL_ENDING, step => {
			if (_isTitle && step == 400) {
				Console.WriteLine("step 400: title");
				Module_ThisGame.getGameObjectFromName("GameScene_EndingStage").GetComponent<EndingScene>().returnToTitle();
			}
		});
		Console.WriteLine("ThisGameGlobal.isFaled: " + ThisGameGlobal.isFaled);
	}

	/// <summary>
	/// After the how-to hint it presses Start as the scene's button would, slides the menu and
	/// shows a damage number.
	/// </summary>
	private static void runStage(int _stageNum) {
		SceneSetup.buildStage(_stageNum);
		SceneWatch sceneWatch = new SceneWatch(name => name.StartsWith("Stage_") || name == "Rumia");
		DamageDisplay_update damage = null;
		runSteps(sceneWatch, 700, CLICK_INTERVAL, step => {
			if (step == 101) {
				ControlRumia.controlPlayer_Walk(1f, 0f, "isWalk", 1);
				Console.WriteLine("step 101: press Start, ThisGameGlobal.rumiaScene " + ThisGameGlobal.rumiaScene);
				Module_ThisGame.getGameObjectFromName("StageMain_Menu").GetComponent<StageMain_MenuObjects>().setMovement(8, 3, 20, 5);
				damage = SceneSetup.buildDamageDisplay(new Vector3(1.0f, 0.5f, 0));
			}
			if (step == 102) {
				damage.displayStatusValue100(57, 0);
			}
		});
	}

	/// <summary>
	/// _beforeStep runs before each step with its number, as the scene's buttons would.
	/// </summary>
	private static void runSteps(SceneWatch _sceneWatch, int _maxSteps, int _clickInterval, Action<int> _beforeStep) {
		int stepsLeft = -1;
		for (int step = 1; step <= _maxSteps && stepsLeft != 0; step++) {
			_beforeStep(step);
			SceneHost.SetMouseButton(step % _clickInterval == 0);
			SceneHost.Step();
			_sceneWatch.watch(step);
			if (stepsLeft > 0) {
				stepsLeft--;
			} else if (stepsLeft < 0 && SceneHost.LoadedLevels.Count > 0) {
				stepsLeft = STEPS_AFTER_LOAD;
			}
		}
	}
}
