/*
 * Plays the dog-in-box ending with the same guarded step machine as the other endings. There is no
 * opening sound or effect; it swaps the static Box1 object for an animated Box. It then alternates
 * dialogue with sit, surprise and battle-wait poses on the global animator. Each pose change turns
 * the old flag off before setting the new one. After the final blank message it fades and returns
 * to stage select.
 */
using UnityEngine;

public class EndingScenes_Stage003 : EndingScene {

	GameObject EventObj1=null;
	Transform EventTrf1=null;
	
	Vector2 EventPos1  = Vector2.zero;
	
	Animator EventAni1=null;

	// Use this for initialization
	void Start () {
		updateMessageCount = 0;
		displayMessageText = string.Empty;
		clickWaitTime = 0;
		eventCount = 0;
		ThisGameGlobal.rumiaScene = 0;
		waitTime = 100;
	}
	
	void FixedUpdate () {

		if (!rollVisible) {
			// Repeated each step until the roll component exists, then done once.
			EndingRollUpdate ERU = Module_ThisGame.getGameObjectFromName ("SceneEnding_Roll").GetComponent<EndingRollUpdate>();
			if (ERU) {
				ERU.imvisibleRolls ();
				rollVisible = true;
			}
		}

		updateMessage ();
		checkClicked ();
		executeNextCommand ();
		updateBGBlack ();
	}
	public new void executeNextCommand () {
		// Guard order: message delay, then an unclicked message, then waitTime. A wait set with a
		// message therefore begins only after the click.
		if (updateMessageCount > 0) {
			return;
		}
		if (isMessageWaiting == true) {
			return;
		}
		if (waitTime > 0) {
			waitTime--;
			return;
		}
		Debug.Log ("ending :"+eventCount);
		switch (eventCount) {
		case 0:
			// Does nothing except advance, so the sit pose comes one step after the opening
			// 100-step wait.
			eventCount=10;
			break;
		case 10:
			ThisGameGlobal.rumia_ani.SetBool("isSit",true);
			waitTime=10;
			eventCount=20;
			break;
		case 20:
			displayMessageText = "なんだろ、これ。\n宝箱がうごいてる？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=30;
			break;
		case 30:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box1");
			// Hides Box1 and enables Box with its waiting animation, so the box appears to come
			// alive.
			EventObj1.SetActive(false);
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box");
			EventObj1.SetActive(true);
			EventAni1 = EventObj1.GetComponent<Animator>();
			EventAni1.SetBool("isOpenWait",true);
			ThisGameGlobal.rumia_ani.SetBool("isSit",false);
			// Switches from sitting to surprised, then holds for 60 steps before the dog's line.
			ThisGameGlobal.rumia_ani.SetBool("isSuprise",true);
			waitTime=60;
			eventCount=40;
			break;
		case 40:
			displayMessageText = "ワンワン！！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=50;
			break;
		case 50:
			displayMessageText = "わーびっくりした！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=60;
			break;
		case 60:
			// This step shows no message, so the 60-step wait runs right away.
			ThisGameGlobal.rumia_ani.SetBool("isSuprise",false);
			ThisGameGlobal.rumia_ani.SetBool("isSit",true);
			eventCount=70;
			waitTime=60;
			break;
		case 70:
			displayMessageText = "ねえ、あなたはどうして宝箱の中に入っていたの？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=80;
			// This 20-step wait counts only after the question is dismissed.
			waitTime=20;
			break;
		case 80:
			displayMessageText = "ワンワン！！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=90;
			break;
		case 90:
			displayMessageText = "……そう、居心地が良いからあなたのお家にしてたんだね。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=100;
			waitTime=50;
			break;
		case 100:
			ThisGameGlobal.rumia_ani.SetBool("isSit",false);
			// The pose changes and the new line appear in the same step.
			ThisGameGlobal.rumia_ani.SetBool("isBattleWait",true);
			displayMessageText = "よしっ、私の家に一緒に帰る？";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=110;
			break;
		case 110:
			displayMessageText = "ワンワン！！";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=120;
			break;
		case 120:
			EventObj1 = Module_ThisGame.getGameObjectFromName ("Box");
			EventAni1 = EventObj1.GetComponent<Animator>();
			// The box opens with no wait, and the next line is queued on the following step.
			EventAni1.SetBool("isOpen",true);
			eventCount=130;
			break;
		case 130:
			displayMessageText = "よしっ、それじゃあ、一緒にかえろっ";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=140;
			break;
		case 140:
			displayMessageText = "あなたのお名前かんがえないとね。\n帰りながらかんがえようね。";
			clickWaitTime = Module_ThisGame.calcDisplayTime(displayMessageText,2);
			updateMessageCount = 10;
			eventCount=150;
			break;
		case 150:
			// A blank line of full-width spaces, which still needs a click before the fade.
			displayMessageText = "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000";
			updateMessageCount = 10;
			eventCount=1000;
			break;
		case 1000:
			// The fade runs for only about 22 steps before the scene changes.
			setFadeOut();
			eventCount=1010;
			waitTime=20;
			break;
		case 1010:
			
			returnToStageSelect();
			// No case handles 1020, so the teardown and the load run only once.
			eventCount=1020;
			
			break;
		}
	}
	
}
