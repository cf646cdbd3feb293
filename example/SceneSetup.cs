/*
 * Builds, in code, the named objects that one run of the opening, an ending or a puzzle stage
 * needs. Each build method first empties the host scene, then sets the ThisGameGlobal inputs, and
 * then makes objects under the exact names the game code looks up through
 * Module_ThisGame.getGameObjectFromName, such as "BGM", "SE", "MessageWindowLabel" and
 * "StartPosition_N". Program calls one build method before it runs any steps, and calls
 * buildDamageDisplay partway through a stage run.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds in code the scene objects that a Unity scene would hold, and sets the
/// inputs the stage select would set. It holds no game logic.
/// </summary>
public static class SceneSetup {

	public static void clearScene() {
		SceneHost.Clear();
	}

	/// <summary>
	/// The story cutscene of stage _stageNum (0 to 5); returns "SceneEvent".
	/// </summary>
	public static GameObject buildOpening(int _stageNum) {
		clearScene();
		// The stage number is set before any component exists, so it is already in place when the
		// first step runs their Start.
		ThisGameGlobal.callScenarioStageNum = _stageNum;
		GameObject sceneEvent = new GameObject("SceneEvent");
		// All six stage scripts are added, whatever _stageNum is.
		sceneEvent.AddComponent<EventScene_Control>();
		sceneEvent.AddComponent<EventScene_Stage001>();
		sceneEvent.AddComponent<EventScene_Stage002>();
		sceneEvent.AddComponent<EventScene_Stage003>();
		sceneEvent.AddComponent<EventScene_Stage004>();
		sceneEvent.AddComponent<EventScene_Stage005>();
		sceneEvent.AddComponent<EventScene_Stage006>();
		// CameraUpdate.Start records this camera as the static that setShake and resetShake act
		// on, so those would have no camera without this object.
		new GameObject("Title_Main Camera").AddComponent<CameraUpdate>();
		// audioBGM_Play and setBGMVolume find this source by the name "BGM".
		new GameObject("BGM").AddComponent<AudioSource>();
		new GameObject("SE3").AddComponent<AudioSource>();
		new GameObject("op_bg").AddComponent<SpriteRenderer>();
		new GameObject("scene_mask1").AddComponent<SpriteRenderer>();
		buildMessageWindow();
		return sceneEvent;
	}

	/// <summary>
	/// The ending of stage _stageNum (1 to 4) with the credits roll.
	/// </summary>
	public static void buildEnding(int _stageNum) {
		clearScene();
		GameObject ending = new GameObject("GameScene_EndingStage");
		// A number outside 1 to 4 adds no ending script, but the rest of the scene is still built.
		switch (_stageNum) {
		case 1: ending.AddComponent<EndingScenes_Stage001>(); break;
		case 2: ending.AddComponent<EndingScenes_Stage002>(); break;
		case 3: ending.AddComponent<EndingScenes_Stage003>(); break;
		case 4: ending.AddComponent<EndingScenes_Stage004>(); break;
		}
		GameObject roll = new GameObject("SceneEnding_Roll");
		roll.AddComponent<EndingRollUpdate>();
		foreach (string part in new string[] { "roll_title", "roll_cast", "roll_staff", "roll", "roll_frame", "roll_window" }) {
			GameObject child = new GameObject(part);
			child.transform.SetParent(roll.transform);
			// "roll_frame" gets no renderer, so SceneWatch prints only whether it is shown and how
			// it moves.
			if (part != "roll_frame") {
				child.AddComponent<SpriteRenderer>();
			}
		}
		GameObject box = new GameObject("Box");
		box.AddComponent<Animator>();
		// The box is hidden only in the stage 3 ending.
		box.SetActive(_stageNum != 3);
		new GameObject("Box1").AddComponent<SpriteRenderer>();
		// These objects start hidden, but getGameObjectFromName still finds them because
		// FindObjectsOfTypeAll includes hidden objects.
		foreach (string hidden in new string[] { "Box_Effect", "end1_1", "end1_2", "end2_1", "end2_2", "end4_0" }) {
			GameObject gObj = new GameObject(hidden);
			gObj.AddComponent<SpriteRenderer>();
			gObj.SetActive(false);
		}
		// bg_black starts fully transparent, and Program prints its alpha in tenths.
		new GameObject("bg_black").AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		new GameObject("end_bg1").AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Ending/end_bg1");
		new GameObject("Ending_Main Camera");
		buildHeroine();
		buildMessageWindow();
	}

	/// <summary>
	/// The set-up of puzzle stage _stageNum, as the stage select leaves it.
	/// </summary>
	public static void buildStage(int _stageNum) {
		clearScene();
		ThisGameGlobal.rumiaStageNum = _stageNum;
		// The heroine's Start hands her parts over before StageMain places her.
		GameObject rumia = buildHeroine();
		// ControlRumia.setGravity reaches this body through rumia_tf, and SceneWatch prints its
		// gravityScale.
		rumia.AddComponent<Rigidbody2D>();
		GameObject afterimage = new GameObject("Rumia_afterimage");
		afterimage.AddComponent<SpriteRenderer>();
		afterimage.AddComponent<Animator>();
		afterimage.AddComponent<ControlRumiaDuplicate>();
		// As a child of the heroine, the afterimage moves with her.
		afterimage.transform.SetParent(rumia.transform);
		new GameObject("StageMain").AddComponent<StageMain>();
		new GameObject("Stage_BackGround").AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Sprites/Stage/bg1");
		new GameObject("Stage_stageName").AddComponent<SpriteRenderer>();
		new GameObject("Stage_items").AddComponent<SpriteRenderer>();
		// This is the marker that ControlRumia.setStartPosition finds by name, raised by 0.01 for
		// each stage: stage 3 gives (-3.0, -0.47).
		new GameObject("StartPosition_" + _stageNum).transform.position = new Vector3(-3.0f, -0.5f + _stageNum * 0.01f, 0);
		// At step 101, Program finds this menu by name and calls setMovement on it.
		GameObject menu = new GameObject("StageMain_Menu");
		menu.AddComponent<SpriteRenderer>();
		menu.AddComponent<StageMain_MenuObjects>();
		buildMessageWindow();
	}

	/// <summary>
	/// A damage number over three digit renderers.
	/// </summary>
	public static DamageDisplay_update buildDamageDisplay(Vector3 _pos) {
		GameObject damage = new GameObject("DamageDisplay");
		damage.transform.position = _pos;
		// The digits are named damage_digit1 to damage_digit3 and sit at local x 0, 0.1 and 0.2.
		for (int i = 0; i < 3; i++) {
			GameObject digit = new GameObject("damage_digit" + (i + 1));
			digit.AddComponent<SpriteRenderer>();
			digit.transform.SetParent(damage.transform);
			digit.transform.localPosition = new Vector3(0.1f * i, 0, 0);
		}
		// The component is added last, after its three digit children already exist.
		return damage.AddComponent<DamageDisplay_update>();
	}

	private static GameObject buildHeroine() {
		GameObject rumia = new GameObject("Rumia");
		rumia.AddComponent<SpriteRenderer>();
		rumia.AddComponent<Animator>();
		rumia.AddComponent<ControlRumia>();
		return rumia;
	}

	private static void buildMessageWindow() {
		// "SE" is the channel on which startPowerMessage plays its message sound.
		new GameObject("MessageWindowLabel").AddComponent<Text>();
		new GameObject("SE").AddComponent<AudioSource>();
	}
}
