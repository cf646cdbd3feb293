/*
 * The ending scenes are tested by building one stage's ending and running it until the host
 * records a loaded level. The tests check that exactly one level is loaded and that the ending's
 * camera, roll and stage objects are gone. They also check that ThisGameGlobal.isFaled is back to
 * 0 and, for the roll, which sprite frame shows at given step counts.
 */
using UnityEngine;
using Xunit;

public class EndingTests {

	/// <summary>
	/// isFaled is set to 1 before a run wherever this check follows, so a 0 here shows the teardown
	/// reset it.
	/// </summary>
	private static void assertTornDown() {
		Assert.Null(TestSteps.find("Ending_Main Camera"));
		Assert.Null(TestSteps.find("SceneEnding_Roll"));
		Assert.Null(TestSteps.find("GameScene_EndingStage"));
		Assert.Equal(0, ThisGameGlobal.isFaled);
	}

	[Fact]
	public void endingPlaysToTheMapAndTearsDown() {
		SceneSetup.buildEnding(1);
		EndingScenes_Stage001 ending = TestSteps.find("GameScene_EndingStage").GetComponent<EndingScenes_Stage001>();
		ThisGameGlobal.isFaled = 1;
		bool isRead = false;
		// `|=` latches the flag, because the ending lowers "isRead" again before it loads the map.
		// A click is made every 30 steps.
		TestSteps.runUntilLoaded(30, step => isRead |= ThisGameGlobal.rumia_ani.GetBool("isRead"));
		// Unity may run one more fixed tick before the frame ends; it must not load the map again.
		ending.executeNextCommand();
		TestSteps.run(1);

		// There must be one entry only: the extra command must not add a second "selectMap".
		Assert.Equal(new string[] { "selectMap" }, SceneHost.LoadedLevels);
		assertTornDown();
		Assert.True(isRead);
		Assert.False(ThisGameGlobal.rumia_ani.GetBool("isRead"));
		// The box must be left open with its effect hidden and both end1 pictures shown.
		Assert.True(TestSteps.find("Box").GetComponent<Animator>().GetBool("isOpen"));
		Assert.False(TestSteps.find("Box_Effect").activeSelf);
		Assert.True(TestSteps.find("end1_1").activeSelf);
		Assert.True(TestSteps.find("end1_2").activeSelf);
		// 0.02 a tick: the tick of setFadeOut, its 20 waits and the tick it leaves on.
		Assert.Equal(0.02f * 22, TestSteps.find("bg_black").GetComponent<SpriteRenderer>().color.a, 4);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void everyEndingLoadsTheMapOnlyOnce(int _stageNum) {
		SceneSetup.buildEnding(_stageNum);
		// dynamic reaches each ending's own executeNextCommand, which hides the base one.
		dynamic ending = TestSteps.find("GameScene_EndingStage").GetComponent<EndingScene>();
		TestSteps.runUntilLoaded(30);
		ending.executeNextCommand();

		Assert.Equal(new string[] { "selectMap" }, SceneHost.LoadedLevels);
		assertTornDown();
	}

	[Fact]
	public void returnToTitleLoadsTheTitleWithTheSameTeardown() {
		SceneSetup.buildEnding(3);
		ThisGameGlobal.isFaled = 1;
		// The run makes no clicks, so after 120 steps the scene is left waiting with the heroine
		// seated.
		TestSteps.run(120);
		Assert.True(ThisGameGlobal.rumia_ani.GetBool("isSit"));

		TestSteps.find("GameScene_EndingStage").GetComponent<EndingScenes_Stage003>().returnToTitle();
		TestSteps.run(1);

		// Only "title" is expected: returning to the title must not also load the map.
		Assert.Equal(new string[] { "title" }, SceneHost.LoadedLevels);
		assertTornDown();
		Assert.False(ThisGameGlobal.rumia_ani.GetBool("isSit"));
	}

	[Fact]
	public void rollHidesItsFirstRenderersAndStepsToRoll7() {
		SceneSetup.buildEnding(2);
		SpriteRenderer roll = TestSteps.find("roll").GetComponent<SpriteRenderer>();
		// After 130 steps the roll sprite is still empty, and the title and staff sprites are
		// transparent.
		TestSteps.run(130);
		Assert.Null(roll.sprite);
		Assert.Equal(0f, TestSteps.find("roll_title").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(0f, TestSteps.find("roll_staff").GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(1f, roll.color.a);
		// The stub compares positions exactly, so the window must sit at (0, -1, 0.7) with no
		// rounding error.
		Assert.Equal(new Vector3(0, -1, 0.7f), TestSteps.find("roll_window").transform.position);

		// The frames change every 131 steps: roll2 on step 131, roll5 from step 524 to step 654,
		// and roll6 on step 655, which is 131 × 5. roll7 comes 201 steps later, on step 856, and
		// is the last frame.
		TestSteps.run(1);
		Assert.Equal("roll2", roll.sprite.name);
		TestSteps.run(131 * 4 - 1);
		Assert.Equal("roll5", roll.sprite.name);
		TestSteps.run(1);
		Assert.Equal("roll6", roll.sprite.name);
		TestSteps.run(201);
		Assert.Equal("roll7", roll.sprite.name);
		TestSteps.run(500);
		Assert.Equal("roll7", roll.sprite.name);
	}
}
