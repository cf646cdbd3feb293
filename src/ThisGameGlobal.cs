using UnityEngine;

/// <summary>
/// State shared by the scenes: the stage chosen, the heroine's scene and parts, and the progress
/// flags that saveData writes.
/// </summary>
public static class ThisGameGlobal {

	public static int callScenarioStageNum = 0;
	public static int rumiaStageNum = 0;
	// 0: event scene, 1: stage set up, 2: the heroine is on her way.
	public static int rumiaScene = 0;
	public static int isFaled = 0;

	public static bool isAddStage_0StageOpeningEnd = false;
	public static bool rumiaWalkWhenFadeInStage = false;

	// Set by ControlRumia.Start.
	public static Transform rumia_tf = null;
	public static SpriteRenderer rumia_spr = null;
	public static Animator rumia_ani = null;

	/// <summary>
	/// True while the left mouse button is held.
	/// </summary>
	public static bool isMouseSelection {
		get { return Input.GetMouseButton(0); }
	}
}
