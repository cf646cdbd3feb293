/*
 * Event characters are tested by building one in an emptied scene and driving the host one fixed
 * step at a time through TestSteps. The tests then read back its position, its Animator flags, its
 * colour and whether it still exists. A last test puts a probe beside EventScene_DotMove on a bare
 * object to see the position that drawing gets.
 */
using UnityEngine;
using Xunit;

public class CharacterTests {

	/// <summary>
	/// The one step lets the host call Start on the new behaviours, so the tests below act on a
	/// character that has already started.
	/// </summary>
	private static EventScene_Character createRumia() {
		SceneSetup.clearScene();
		Module_ThisGame.createScenarioEventCharacter(new Vector3(-1, 0.2f, 0), new Vector3(2, 2, 2), "RumiaEvent", 0, 0);
		EventScene_Character rumia = TestSteps.find("RumiaEvent").GetComponent<EventScene_Character>();
		TestSteps.run(1);
		return rumia;
	}

	[Fact]
	public void aMoveByAnOffsetEndsAndLowersItsFlag() {
		EventScene_Character rumia = createRumia();
		Animator ani = rumia.GetComponent<Animator>();

		// This asks for an offset of (1, -0.5) from the start (-1, 0.2) with the flag "isRun",
		// which the character must raise at once and lower when the move ends.
		rumia.moveEventObject(new Vector2(1, -0.5f), 4, true, true, "isRun");
		Assert.True(ani.GetBool("isRun"));
		TestSteps.run(4);
		Assert.Equal(-0.9f, rumia.transform.position.x, 4);
		Assert.Equal(0.1f, rumia.transform.position.y, 4);
		int steps = 0;
		// The loop stops after 100 steps, so a move that never ends fails on the flag and position
		// checks instead of hanging the run.
		while (rumia.isMoving() && steps < 100) {
			TestSteps.run(1);
			steps++;
		}

		// Each axis ends within one step of its offset, short of it.
		Assert.False(ani.GetBool("isRun"));
		Assert.Equal(-1 + 0.95f, rumia.transform.position.x, 4);
		Assert.Equal(0.2f - 0.45f, rumia.transform.position.y, 4);
	}

	[Fact]
	public void aFadeOutDestroysAfterTwentyTicks() {
		EventScene_Character rumia = createRumia();
		TestSteps.run(20);
		// After 20 steps the fade-in has reached full opacity, so the fade-out starts from alpha
		// 1.
		Assert.True(rumia.GetComponent<SpriteRenderer>().color.a >= 1);

		rumia.setFadeout();
		TestSteps.run(19);
		// The implicit bool of Object stays true until the host applies the pending Destroy at the
		// end of a step. The object is therefore still there after 19 steps and gone after the
		// 20th.
		Assert.True(rumia);
		TestSteps.run(1);
		Assert.False(rumia);
		Assert.Null(TestSteps.find("RumiaEvent"));
	}

	[Fact]
	public void facingIsHeldDuringAMoveThatLocksIt() {
		EventScene_Character rumia = createRumia();

		// The two false arguments start a one-step move of 0.1 that does not raise a flag. The
		// facing check below relies on this move being under way.
		rumia.moveEventObject(new Vector2(0.1f, 0), 1, false, false);
		rumia.setDirection(1);
		// The sign of localScale.x gives the facing, and 2 is the scale the character was created
		// with. The request made during the move leaves the sign unchanged.
		Assert.Equal(2f, rumia.transform.localScale.x);
		TestSteps.run(10);
		Assert.False(rumia.isMoving());
		rumia.setDirection(1);
		Assert.Equal(-2f, rumia.transform.localScale.x);
	}

	/// <summary>
	/// Sees the position at draw time: added before EventScene_DotMove, its OnRenderObject runs
	/// first.
	/// </summary>
	private class DrawProbe : MonoBehaviour {
		public Vector3 drawnPosition;

		void OnRenderObject() {
			// The object has no parent, so localPosition is also its world position. The host runs
			// every behaviour's Update before any OnRenderObject, so this reads the position as
			// the update phases left it.
			drawnPosition = transform.localPosition;
		}
	}

	[Fact]
	public void dotMoveRoundsWhileDrawingAndPutsThePositionBack() {
		SceneSetup.clearScene();
		GameObject gObj = new GameObject("dot");
		DrawProbe probe = gObj.AddComponent<DrawProbe>();
		gObj.AddComponent<EventScene_DotMove>();
		gObj.transform.localPosition = new Vector3(1.4f, 2.6f, -0.7f);

		TestSteps.run(1);

		// The values are expected rounded to the nearest integer: 1.4 gives 1, 2.6 gives 3 and
		// -0.7 gives -1. The stub's exact == means the rounding must give whole numbers exactly.
		Assert.Equal(new Vector3(1, 3, -1), probe.drawnPosition);
		Assert.Equal(new Vector3(1.4f, 2.6f, -0.7f), gObj.transform.localPosition);
	}
}
