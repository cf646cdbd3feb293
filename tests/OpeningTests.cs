/*
 * The opening event scenes are tested by building the chosen stage, clicking through them with
 * TestSteps and checking three things: the messages shown, the saved preference and the level
 * loaded. Further tests cover skipping, which stage component gets enabled, the camera shake and
 * background objects that fade in or remove themselves.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OpeningTests {

	[Fact]
	public void openingPlaysItsMessagesInOrderSavesAndLoadsTheMap() {
		SceneSetup.buildOpening(0);
		// The flag is cleared first, so the saved preference checked at the end must have been
		// written by this run.
		ThisGameGlobal.isAddStage_0StageOpeningEnd = false;
		List<string> messages = new List<string>();
		Text label = TestSteps.find("MessageWindowLabel").GetComponent<Text>();
		TestSteps.runUntilLoaded(30, step => {
			// A label text is recorded only when it is not blank and differs from the last one
			// recorded, so a message that stays up for many steps is counted once.
			if (label.text.Trim().Length > 0 && (messages.Count == 0 || messages[messages.Count - 1] != label.text)) {
				messages.Add(label.text);
			}
		});

		Assert.Equal(new string[] {
			"さあー、きょうはどこへお散歩へ行こう？",
			"ワン！",
			"うん、どうしたの？",
			"ワンワン！",
			"ついてきてって事かな？",
			"ねえ、待ってよー。　そんなに急がないでよー",
		}, messages);
		Assert.Equal(new string[] { "selectMap" }, SceneHost.LoadedLevels);
		Assert.Equal(1, PlayerPrefs.GetInt("save0_isAddStage_0StageOpeningEnd"));
	}

	[Fact]
	public void openingLoadsTheMapOnlyOnce() {
		// Index 2 builds EventScene_Stage003, as the test controlStartsOnlyTheChosenStage also
		// shows.
		EventScene_Stage003 opening = SceneSetup.buildOpening(2).GetComponent<EventScene_Stage003>();
		TestSteps.runUntilLoaded(30);
		// Unity may run more fixed ticks before the frame ends, here past the 10-tick wait.
		for (int i = 0; i < 11; i++) {
			opening.executeNextCommand();
		}

		Assert.Equal(new string[] { "selectMap" }, SceneHost.LoadedLevels);
	}

	[Theory]
	[InlineData(3, "selectMap", 0)]
	[InlineData(5, "storyEnding", 49)]
	public void skipEndsTheRunningStageWithItsHandOver(int _stageNum, string _level, int _stepsToLoad) {
		GameObject sceneEvent = SceneSetup.buildOpening(_stageNum);
		// Running 300 steps with a click every 30 gets the stage well under way before the skip.
		TestSteps.run(300, 30);
		EventScene_Character rumia = TestSteps.find("RumiaEvent").GetComponent<EventScene_Character>();

		sceneEvent.GetComponent<EventScene_Control>().setSkip();
		// A result of 0 means the level was already recorded before runUntilLoaded ran any step.
		// Stage 5 instead needs 49 steps to load storyEnding.
		int loadedStep = TestSteps.runUntilLoaded(30);
		// The 30 further steps must not load anything more, and they let the teardown finish
		// before the checks.
		TestSteps.run(30);

		Assert.Equal(_stepsToLoad, loadedStep);
		Assert.Equal(new string[] { _level }, SceneHost.LoadedLevels);
		Assert.Null(TestSteps.find("SceneEvent"));
		Assert.Null(TestSteps.find("Title_Main Camera"));
		// The heroine found before the skip must be destroyed, which makes the implicit bool of
		// Object false.
		Assert.False(rumia);
	}

	[Fact]
	public void controlStartsOnlyTheChosenStage() {
		GameObject sceneEvent = SceneSetup.buildOpening(2);
		TestSteps.run(1);

		Assert.True(sceneEvent.GetComponent<EventScene_Stage003>().enabled);
		Assert.False(sceneEvent.GetComponent<EventScene_Stage002>().enabled);
		Assert.False(sceneEvent.GetComponent<EventScene_Stage006>().enabled);
		// Exactly one "tree2" may exist, and it must be at x 1.30.
		GameObject[] trees = System.Array.FindAll(Resources.FindObjectsOfTypeAll<GameObject>(), gObj => gObj.name == "tree2");
		Assert.Single(trees);
		Assert.Equal(1.30f, trees[0].transform.position.x);
	}

	[Fact]
	public void cameraShakesAboutItsRestAndGoesBack() {
		SceneSetup.buildOpening(4);
		Transform camera = TestSteps.find("Title_Main Camera").transform;
		camera.position = new Vector3(0.5f, 0, 0);
		// One step is run with the camera at x 0.5 before the shake starts, and the shake is
		// checked against that rest position.
		TestSteps.run(1);

		CameraUpdate.setShake(1, 2);
		TestSteps.run(1);
		Vector3 first = camera.position;
		TestSteps.run(1);
		Assert.NotEqual(first, camera.position);
		// Two successive shaken positions add up to twice the rest x, 0.5 × 2 = 1.0, so the shake
		// swings equally to either side.
		Assert.Equal(0.5f * 2, first.x + camera.position.x, 4);
		CameraUpdate.resetShake();
		TestSteps.run(2);
		// The stub compares exactly, so after the reset the camera must be back at its rest
		// position to the last bit.
		Assert.Equal(new Vector3(0.5f, 0, 0), camera.position);
	}

	[Fact]
	public void backgroundObjectsFadeInAndTheBlackWallGoesByItself() {
		SceneSetup.buildOpening(0);
		Module_ThisGame.createScenarioBGObject(new Vector3(1, 0, 0), "door", "Sprites/Stage/door", 10, 105, new Vector3());
		// The fade length of 0 makes this object fully opaque at once, and its last argument is
		// used as its localScale.
		Module_ThisGame.createScenarioBGObject(new Vector3(1, 0, 0), "doorOver", "Sprites/Stage/door_over", 0, 110, new Vector3(1, 1, -1));
		Module_ThisGame.createFadeInOutBG("Prefabs/BlackWall");
		SpriteRenderer door = TestSteps.find("door").GetComponent<SpriteRenderer>();
		GameObject wall = TestSteps.find("FadeInOutBG");

		Assert.Equal(1f, TestSteps.find("doorOver").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(new Vector3(1, 1, -1), TestSteps.find("doorOver").transform.localScale);
		Assert.Equal(105, door.sortingOrder);
		TestSteps.run(5);
		// With the fade length 10 the alpha rises 0.1 a step: 0.5 after 5 steps and 1 after 10.
		Assert.Equal(0.5f, door.color.a, 4);
		TestSteps.run(5);
		Assert.Equal(1f, door.color.a, 4);
		Assert.Equal(1f, wall.GetComponent<SpriteRenderer>().color.a, 4);
		TestSteps.run(19);
		Assert.True(wall);
		// The wall is still there after 29 steps and destroyed at the end of step 30, while the
		// door stays.
		TestSteps.run(1);
		Assert.False(wall);
		Assert.True(door.gameObject);
	}
}
