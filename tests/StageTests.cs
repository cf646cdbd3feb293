/*
 * Stage scenes are tested by building one stage and stepping it with TestSteps. The tests check
 * the title frame, the background and items sprites and the heroine's start, then the fade-in
 * timing and when the hint and random tips appear. Further checks cover the menu slide, the
 * afterimage's blinking and set-up moves, and the damage number's digits, rise and removal.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests {

	[Fact]
	public void stageNameControlPicksTheTitleFrame() {
		SceneSetup.buildStage(30);
		SpriteRenderer title = TestSteps.find("Stage_stageName").GetComponent<SpriteRenderer>();

		StageNameControl.setStageNameControl(30);
		// Stage 30 gives this title frame, and stage 50 gives no sprite at all.
		Assert.Equal("ステージタイトル220x50_15", title.sprite.name);
		StageNameControl.setStageNameControl(50);
		Assert.Null(title.sprite);
	}

	[Theory]
	[InlineData(0, "bg1")]
	[InlineData(40, "bg2")]
	[InlineData(57, "bg3")]
	[InlineData(60, "bg4")]
	[InlineData(74, "bg5")]
	public void stageSetUpPicksBackgroundItemsAndStart(int _stageNum, string _background) {
		SceneSetup.buildStage(_stageNum);
		TestSteps.run(1);

		Assert.Equal(_background, TestSteps.find("Stage_BackGround").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("items_" + _stageNum, TestSteps.find("Stage_items").GetComponent<SpriteRenderer>().sprite.name);
		// The heroine must stand exactly on that stage's start marker, with gravity off and
		// rumiaScene set to 1.
		Assert.Equal(TestSteps.find("StartPosition_" + _stageNum).transform.position, ThisGameGlobal.rumia_tf.position);
		Assert.Equal(0f, ThisGameGlobal.rumia_tf.GetComponent<Rigidbody2D>().gravityScale);
		Assert.Equal(1, ThisGameGlobal.rumiaScene);
	}

	[Fact]
	public void sceneryAndHeroineFadeInThenTheHintShows() {
		SceneSetup.buildStage(10);
		SpriteRenderer name = TestSteps.find("Stage_stageName").GetComponent<SpriteRenderer>();
		Text label = TestSteps.find("MessageWindowLabel").GetComponent<Text>();
		TestSteps.run(1);
		Assert.Equal(0.2f, ThisGameGlobal.rumia_spr.color.a);
		Assert.Equal(0f, name.color.a);
		Assert.Equal(1f, TestSteps.find("StageMain_Menu").GetComponent<SpriteRenderer>().color.a);

		// On step 20 the heroine's alpha has gone from 0.2 to 1.
		TestSteps.run(19);
		Assert.Equal(1f, ThisGameGlobal.rumia_spr.color.a);
		// The stage name stays transparent up to step 44. It is 0.1 on step 45 and reaches 1 on
		// step 90.
		TestSteps.run(24);
		Assert.Equal(0f, name.color.a);
		TestSteps.run(1);
		Assert.Equal(0.1f, name.color.a);
		TestSteps.run(45);
		Assert.Equal(1f, name.color.a);
		TestSteps.run(9);
		// The label is still empty on step 99, and the hint appears on step 100.
		Assert.Equal(string.Empty, label.text);
		TestSteps.run(1);
		Assert.StartsWith("アイテムを使って", label.text);
	}

	[Fact]
	public void tipsComeFromTheStagePoolOnceSheWalksAndHoldWhileStopped() {
		SceneSetup.buildStage(74);
		StageMain stageMain = TestSteps.find("StageMain").GetComponent<StageMain>();
		HashSet<string> pool = new HashSet<string>();
		// A hundred draws are expected to meet every tip of the pool, which the check below counts
		// as 3.
		for (int i = 0; i < 100; i++) {
			pool.Add(stageMain.getRandomMessage_Stage0Last());
		}
		Text label = TestSteps.find("MessageWindowLabel").GetComponent<Text>();
		TestSteps.run(300);
		Assert.StartsWith("アイテムを使って", label.text);

		ControlRumia.controlPlayer_Walk(1f, 0f, "isWalk", 1);
		float startX = ThisGameGlobal.rumia_tf.position.x;
		TestSteps.run(120);
		Assert.Equal(2, ThisGameGlobal.rumiaScene);
		Assert.True(ThisGameGlobal.rumia_ani.GetBool("isWalk"));
		// Moving 1.2 in 120 steps is 0.01 a step. The hint stays until the step after, when a tip
		// from the pool replaces it.
		Assert.Equal(startX + 1.2f, ThisGameGlobal.rumia_tf.position.x, 3);
		Assert.StartsWith("アイテムを使って", label.text);
		TestSteps.run(1);
		Assert.Equal(3, pool.Count);
		Assert.Contains(label.text, pool);

		label.text = "held";
		StageMain.isMessageStop = true;
		// While isMessageStop is set, the text written by the test stays for 400 steps. Within 201
		// steps of clearing it, a pool tip returns.
		TestSteps.run(400);
		Assert.Equal("held", label.text);
		StageMain.isMessageStop = false;
		TestSteps.run(201);
		Assert.Contains(label.text, pool);
	}

	[Fact]
	public void menuSlidesAfterItsWaitAndStops() {
		SceneSetup.buildStage(0);
		Transform menu = TestSteps.find("StageMain_Menu").transform;
		TestSteps.run(1);

		menu.GetComponent<StageMain_MenuObjects>().setMovement(4, 4, 10, 3);
		TestSteps.run(3);
		// The menu stays at x 0 for the first 3 steps, reaches -0.5 within the next 10 and then
		// stays there.
		Assert.Equal(0f, menu.position.x);
		TestSteps.run(10);
		Assert.Equal(-0.5f, menu.position.x, 4);
		TestSteps.run(10);
		Assert.Equal(-0.5f, menu.position.x, 4);
	}

	[Fact]
	public void afterimageBlinksCopiesFlagsAndSetUpsMoveTheHeroine() {
		SceneSetup.buildStage(0);
		GameObject afterimage = TestSteps.find("Rumia_afterimage");
		SpriteRenderer spr = afterimage.GetComponent<SpriteRenderer>();
		TestSteps.run(1);
		ThisGameGlobal.rumia_ani.SetBool("isJump", true);
		List<float> alphas = new List<float>();
		TestSteps.run(11, 0, step => alphas.Add(spr.color.a));
		// The first step shows alpha 1. Each following level then holds for three steps: 0.1, 0.2,
		// 0.4, then 0.6.
		Assert.Equal(new float[] { 1, 0.1f, 0.1f, 0.1f, 0.2f, 0.2f, 0.2f, 0.4f, 0.4f, 0.4f, 0.6f }, alphas);
		Assert.True(afterimage.GetComponent<Animator>().GetBool("isJump"));

		ControlRumiaDuplicate duplicate = afterimage.GetComponent<ControlRumiaDuplicate>();
		// The implicit conversion to Vector2 drops z, so only x and y are compared below.
		Vector2 start = ThisGameGlobal.rumia_tf.position;
		duplicate.climbSetUp();
		duplicate.climbSetUp("down");
		// The plain climb set-up followed by the "down" one moves the heroine up by 0.1 in all.
		Assert.Equal(start.y + 0.1f, ThisGameGlobal.rumia_tf.position.y, 4);
		duplicate.attackSetUp();
		duplicate.damageSetUp();
		Assert.Equal(start.x + 0.01f, ThisGameGlobal.rumia_tf.position.x, 4);
		duplicate.attackSetUp("down");
		duplicate.damageSetUp("down");
		// The "down" attack and damage set-ups undo the 0.01 in x that the plain ones added.
		Assert.Equal(start.x, ThisGameGlobal.rumia_tf.position.x, 4);
	}

	[Fact]
	public void damageNumberShowsDigitsRisesHoldsAndGoes() {
		SceneSetup.clearScene();
		DamageDisplay_update damage = SceneSetup.buildDamageDisplay(new Vector3(1, 0.5f, 0));
		TestSteps.run(1);
		// In the stub, GetComponentsInChildren lists this object's renderers first and then its
		// children's, depth first. That fixes the order of the digits checked below.
		SpriteRenderer[] digits = damage.GetComponentsInChildren<SpriteRenderer>();

		damage.displayStatusValue100(57, 0);
		// For 57 the first slot shows frame 10 and the others show 5 and 7. For 123 the slots show
		// 1, 2 and 3.
		Assert.Equal(new string[] { "damage_F12_10", "damage_F12_5", "damage_F12_7" }, System.Array.ConvertAll(digits, digit => digit.sprite.name));
		damage.displayStatusValue100(123, 0);
		Assert.Equal(new string[] { "damage_F12_1", "damage_F12_2", "damage_F12_3" }, System.Array.ConvertAll(digits, digit => digit.sprite.name));
		TestSteps.run(49);
		// From y 0.5 the number has risen to 1.0 within 49 steps and holds there for 50 more. It
		// is destroyed on the 100th step after the display call.
		Assert.Equal(1.0f, damage.transform.position.y, 4);
		TestSteps.run(50);
		Assert.Equal(1.0f, damage.transform.position.y, 4);
		Assert.True(damage);
		TestSteps.run(1);
		Assert.False(damage);
	}
}
